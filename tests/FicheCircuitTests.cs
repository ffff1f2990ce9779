/*
 * Checks that a circuit's card lists its points of interest by name and keeps their map objects
 * shown, then that tapping one item swaps the circuit's card for that item's card and hides the
 * other point's map object.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FicheCircuitTests
{
    [Fact]
    public void ListsItsPointsOfInterestAndOpensTheOneTapped()
    {
        BaseApplication lApplication = Cards.Open("circuit1");
        Transform lCircuit = Cards.Card(lApplication);
        Transform lItems = lCircuit.Find("POIContent");

        Assert.Equal(new[] { "Gîte du Moulin", "Sentier des crêtes" }, Enumerable.Range(0, lItems.childCount).Select(i => Cards.Text(lItems.GetChild(i), "Name").text));
        Assert.True(lApplication.Nodes["hotel2"].MapObject.gameObject.activeSelf);
        Assert.True(lApplication.Nodes["rando2"].MapObject.gameObject.activeSelf);

        // Invoking the button's onClick stands in for a tap, and Kiosk.Play must follow it for the
        // card change to appear.
        lItems.GetChild(1).GetComponent<Button>().onClick.Invoke();
        Kiosk.Play();

        // A null parent shows that the circuit's card was taken out from under the menu root.
        Assert.Null(lCircuit.parent);
        Assert.Equal("rando2", Cards.Card(lApplication).GetComponent<FicheRando>().CurrentData.Id);
        Assert.False(lApplication.Nodes["hotel2"].MapObject.gameObject.activeSelf);
    }
}
