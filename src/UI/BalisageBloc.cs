using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Le balisage d'un parcours : son icône de la couleur du balisage, son nom
/// </summary>
public class BalisageBloc : Bloc
{
    public void SetInfos(string pName, Sprite pBgSprite, Style pStyle, Sprite pTypeSprite, Color pColor, string pText)
    {
        // Sans image, l'icône reste un carré de la couleur du balisage
        Image lIcon = transform.Find("Icon").GetComponent<Image>();
        lIcon.sprite = pBgSprite;
        lIcon.color = pColor;
        SetImage("Type", pTypeSprite);
        SetText("Name", pName).color = pStyle.GetColor(FicheBaseStyle.FicheTextColor);
        SetText("Text", pText).color = pStyle.GetColor(FicheBaseStyle.FicheTextColor);
    }
}
