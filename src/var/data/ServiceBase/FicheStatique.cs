/*
 * Declares a static HTML fiche. FicheStatiqueStyle and FicheStatiqueData list its style and
 * content keys, and the FicheStatique MonoBehaviour shows the node's html content through an
 * HTMLCreator. Init parents and sizes the panel and creates the HTMLCreator, OnOpen passes it the
 * html, and OnClose slides the panel 500 units left over 0.2 seconds and then destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;





public class FicheStatiqueStyle : InfosEnum
{
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Style;
    }

    public override string GetRefClassName()
    {
        return "FicheStatique";
    }
    public override MenuType GetMenuType()
    {
        return MenuType.Main;
    }

    public FicheStatiqueStyle(string name, InfosType type, string desc) : base(name, type, desc, null) { }

    public static FicheStatiqueStyle HighlightColor = new FicheStatiqueStyle("FcheStatique_highlight_color", InfosType.Color, "Couleur de surbrillance");
    
}



public class FicheStatiqueData : InfosEnum
{
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Data;
    }

    public override string GetRefClassName()
    {
        return "FicheStatique";
    }

    public override MenuType GetMenuType()
    {
        return MenuType.Main;
    }

    public FicheStatiqueData(string name, InfosType type, string desc) : base(name, type, desc, null) { }

    /// <summary>
    /// OnOpen passes the ContentNode value under this key to the HTMLCreator.
    /// </summary>
    public static FicheStatiqueData HTML = new FicheStatiqueData("html", InfosType.String, "texte html servant à générer le html");
}

public class FicheStatique : MonoBehaviour, IMenu<FicheStatiqueStyle, FicheStatiqueData>
{
    HTMLCreator htmlCreator;

    public DataNode CurrentData { get; set; }
    public RectTransform RectTr { get; set; }
    public bool IsPopup { get { return false; } }
    public bool IsSelected { get; set; }


    public void Init(DataNode pData, Transform pParent, Style pStyle)
    {
        // Calling Init again with the node already shown changes nothing, so the HTMLCreator is
        // created once per panel.
        if (pData == CurrentData)
            return;

        CurrentData = pData;
        RectTr = GetComponent<RectTransform>();
        RectTr.SetParent(pParent);

        // Offsets start at zero, using the implicit Vector3-to-Vector2 conversion that keeps x and
        // y. There is no shifted start position, and OnOpen does not slide the panel in.
        RectTr.offsetMin = Vector3.zero;        
        RectTr.offsetMax = Vector3.zero;
        RectTr.localScale = Vector3.one;
        // Height is fixed at 920 relative to the current anchors, after the offsets are zeroed.
        RectTr.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 920);

        htmlCreator = HTMLCreator.Create(RectTr);
    }

    // Lorsque l'on ouvre le menu, il faut faire apparaître
    public IEnumerator OnOpen()
    {
        // The map object is marked Selected before the html is built. The coroutine then yields on
        // what htmlCreator.Init returns.
        if(CurrentData.MapObject != null)
        {
            CurrentData.MapObject.SetMode(MapObject.MapObjectMode.Selected);
        }
        yield return htmlCreator.Init(CurrentData.ContentNode[FicheStatiqueData.HTML.Value], false);
    }

    // Lorsque l'on ferme le menu, il faut faire disparaître
    public IEnumerator OnClose()
    {
        // Slides out over 0.2 s from zero to -500 on x, then snaps to the end offset, resets the
        // map object to Normal and destroys the GameObject.
        float lStartTime = Time.time;
        float lTime = 0;
        while (lTime < 1)
        {
            lTime = (Time.time - lStartTime) / 0.2f;
            RectTr.offsetMin = Vector2.Lerp(new Vector2(0, 0), new Vector2(-500, 0), lTime);
            RectTr.offsetMax = Vector2.Lerp(new Vector2(0, 0), new Vector2(-500, 0), lTime);
            yield return null;
        }
        RectTr.offsetMin = new Vector2(-500, 0);
        RectTr.offsetMax = new Vector2(-500, 0);
        if (CurrentData.MapObject != null)
        {
            CurrentData.MapObject.SetMode(MapObject.MapObjectMode.Normal);
        }

        if (gameObject != null)
            Destroy(gameObject);
        yield return null;
    }

    public void Select(DataNode pNode)
    {
    }

    public void Deselect(DataNode pNode)
    {
    }
}
