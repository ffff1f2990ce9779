/*
 * Colors the block's background and shows an icon and a text, each hidden when it has no value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageAndTextBloc : Bloc
{
    public void SetInfos(Sprite pSprite, string pTitle, Color pBgColor, Color pTextColor)
    {
        GetComponent<Image>().color = pBgColor;
        SetImage("Icon", pSprite);
        SetText("Text", pTitle).color = pTextColor;
    }
}
