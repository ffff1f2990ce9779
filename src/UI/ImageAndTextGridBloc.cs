/*
 * Fills a grid with one tinted icon per entry, labelled with the entry's key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Une grille d'icônes avec leur texte (les labels)
/// </summary>
public class ImageAndTextGridBloc : Bloc
{
    public void SetInfos(Dictionary<string, Sprite> pEntries, Color pBgColor, Color pTextColor)
    {
        foreach (KeyValuePair<string, Sprite> lEntry in pEntries)
        {
            // Entries are appended after any existing children, so a second call adds to the grid.
            Image lImage = AddChild<Image>(transform, "Entry");
            lImage.sprite = lEntry.Value;
            lImage.color = pBgColor;
            AddText(lImage.transform, lEntry.Key, pTextColor);
        }
        // An empty dictionary hides the whole block.
        gameObject.SetActive(pEntries.Count > 0);
    }
}
