/*
 * Opening "page1" should render its heading and two paragraphs, in order, as Text children under
 * HTMLCreator, and mark its map object Selected until navigation moves to another node.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FicheStatiqueTests
{
    [Fact]
    public void ShowsABlockOfTextForEachHeadingAndParagraph()
    {
        BaseApplication lApplication = Cards.Open("page1");
        Transform lPage = Cards.Card(lApplication).Find("HTMLCreator");

        Assert.Equal(new[] { "Bienvenue au pays du lac", "Le lac de Paladru est un lac naturel.", "Baignade & randonnée toute l'année." },
            Enumerable.Range(0, lPage.childCount).Select(i => lPage.GetChild(i).GetComponent<Text>().text));
        // The reference is kept so its mode can still be checked after the page card closes.
        MapObject lMapObject = lApplication.Nodes["page1"].MapObject;
        Assert.Equal(MapObject.MapObjectMode.Selected, lMapObject.Mode);

        Cards.NavigateTo(lApplication, "rando1");

        Assert.Equal(MapObject.MapObjectMode.Normal, lMapObject.Mode);
    }
}
