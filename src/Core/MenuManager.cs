using System.Collections;
using UnityEngine;

/// <summary>
/// Ouvre la fiche d'un noeud sous la racine des menus, après avoir fermé celle qui est ouverte
/// </summary>
public class MenuManager : MonoBehaviour
{
    private IMenu<InfosEnum, InfosEnum> mCurrentMenu;

    public void NavigateTo(DataNode pNode)
    {
        StartCoroutine(Navigate(pNode));
    }

    private IEnumerator Navigate(DataNode pNode)
    {
        if (mCurrentMenu != null)
        {
            yield return mCurrentMenu.OnClose();
        }
        GameObject lObject;
        mCurrentMenu = (IMenu<InfosEnum, InfosEnum>)Utils.CreateObjectWithInterface(pNode.Behaviour.MenuTemplate, typeof(IMenu<InfosEnum, InfosEnum>), out lObject);
        mCurrentMenu.Init(pNode, transform, pNode.Behaviour.MainStyle);
        yield return mCurrentMenu.OnOpen();
    }
}
