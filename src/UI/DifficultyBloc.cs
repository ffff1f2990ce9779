using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// La difficulté : son titre et pMaxValue images, dont pValue allumées
/// </summary>
public class DifficultyBloc : Bloc
{
    public void SetInfos(string pTitle, Sprite pOnSprite, Sprite pOffSprite, int pValue, Color pTextColor, Color pBgColor, int pMaxValue)
    {
        GetComponent<Image>().color = pBgColor;
        SetText("Title", pTitle).color = pTextColor;
        Transform lNotation = transform.Find("Notation");
        for (int i = 0; i < pMaxValue; i++)
        {
            AddChild<Image>(lNotation, "Notation").sprite = i < pValue ? pOnSprite : pOffSprite;
        }
    }
}
