using System.Collections;
using UnityEngine;

/// <summary>
/// Un menu (fiche, élément de liste) : covariant, pour qu'une fiche soit un IMenu&lt;InfosEnum, InfosEnum&gt;
/// </summary>
public interface IMenu<out TStyle, out TData> where TStyle : InfosEnum where TData : InfosEnum
{
    DataNode CurrentData { get; set; }
    RectTransform RectTr { get; set; }
    bool IsPopup { get; }
    bool IsSelected { get; set; }

    void Init(DataNode pData, Transform pParent, Style pStyle);

    IEnumerator OnOpen();

    IEnumerator OnClose();

    void Select(DataNode pNode);

    void Deselect(DataNode pNode);
}
