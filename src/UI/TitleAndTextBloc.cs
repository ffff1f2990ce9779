/*
 * Shows a title and a text in the same color, each hidden when empty.
 */
using UnityEngine;

public class TitleAndTextBloc : Bloc
{
    public void SetInfos(string pTitle, string pText, Color pTitleColor)
    {
        SetText("Title", pTitle).color = pTitleColor;
        SetText("Text", pText).color = pTitleColor;
    }
}
