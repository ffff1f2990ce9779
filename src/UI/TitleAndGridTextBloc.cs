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
        foreach (string lItem in pItems)
        {
            AddText(transform.Find("Grid"), lItem, pColor);
        }
    }
}
