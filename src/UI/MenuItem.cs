/*
 * A list entry that implements the menu interface. Init parents it, colors its background and its
 * "Name" text from the style, and shows the node's name. Opening does nothing, closing destroys
 * its object, and selecting only sets IsSelected.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// L'élément d'une liste de noeuds (les points d'intérêt d'un circuit) : le nom du noeud, sur un bouton
/// </summary>
public class MenuItem : MonoBehaviour, IMenu<InfosEnum, InfosEnum>
{
    public DataNode CurrentData { get; set; }
    public RectTransform RectTr { get; set; }
    public bool IsPopup { get { return false; } }
    public bool IsSelected { get; set; }

    public void Init(DataNode pData, Transform pParent, Style pStyle)
    {
        CurrentData = pData;
        RectTr = GetComponent<RectTransform>();
        // The template must carry a RectTransform, an Image and a child named "Name".
        RectTr.SetParent(pParent);
        GetComponent<Image>().color = pStyle.GetColor(FicheBaseStyle.FicheBlocColor);
        Text lName = transform.Find("Name").GetComponent<Text>();
        lName.text = pData.Name;
        lName.color = pStyle.GetColor(FicheBaseStyle.FicheTextColor);
    }

    public IEnumerator OnOpen()
    {
        yield break;
    }

    public IEnumerator OnClose()
    {
        // Unity defers Destroy to the end of the frame, so the object remains until then.
        Destroy(gameObject);
        yield break;
    }

    public void Select(DataNode pNode)
    {
        IsSelected = true;
    }

    public void Deselect(DataNode pNode)
    {
        IsSelected = false;
    }
}
