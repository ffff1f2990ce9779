using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Un titre et une grille de textes (équipements, services)
/// </summary>
public class TitleAndGridTextBloc : Bloc
{
    public void SetInfos(string pTitle, List<string> pItems, Color pColor)
    {
        SetText("Title", pTitle).color = pColor;
        Transform lGrid = transform.Find("Grid");
        foreach (string lItem in pItems)
        {
            AddText(lGrid, lItem, pColor);
        }
    }
}
