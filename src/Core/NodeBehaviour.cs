using SimpleJSON;
using UnityEngine;

/// <summary>
/// Le comportement d'un noeud : le modèle et le style de sa fiche, et ceux de son élément dans une liste
/// </summary>
public class NodeBehaviour
{
    public NodeBehaviour(JSONNode pJson)
    {
        MenuTemplate = Resources.Load<GameObject>(pJson["menu"]);
        MainStyle = Style.GetStyle(pJson["style"]);
        MenuItemTemplate = Resources.Load<GameObject>(pJson["item"]);
        MenuItemStyle = Style.GetStyle(pJson["itemStyle"]);
    }

    public GameObject MenuTemplate { get; private set; }
    public Style MainStyle { get; private set; }
    public GameObject MenuItemTemplate { get; private set; }
    public Style MenuItemStyle { get; private set; }
}
