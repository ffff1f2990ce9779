/*
 * Opens "rando1" and checks the loaded node tree and map object, then navigates to "hotel1" and
 * checks that the old card is detached and hidden, the new card holds its node, and both modules
 * are cleared.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void ContentLoadsAndNavigatingClosesTheOpenCardThenOpensTheNext()
    {
        BaseApplication lApplication = Cards.Open("rando1");
        Assert.Equal(new[] { "hotel2", "rando2" }, lApplication.Nodes["circuit1"].Children.ConvertAll(n => n.Id));
        Assert.IsType<Track>(lApplication.Nodes["rando1"].MapObject);
        // Held so its state can be checked after navigation replaces the current card.
        UnityEngine.Transform lTrail = Cards.Card(lApplication);
        Assert.Equal(lApplication.Nodes["rando1"], lTrail.GetComponent<FicheRando>().CurrentData);

        Cards.NavigateTo(lApplication, "hotel1");

        Assert.Null(lTrail.parent);
        Assert.False(lTrail.gameObject.activeSelf);
        Assert.Equal(lApplication.Nodes["hotel1"], Cards.Card(lApplication).GetComponent<FicheServiceBase>().CurrentData);
        Assert.Null(Cards.Module<SimulationModule>().CurrentTrack);
        Assert.Null(Cards.Module<DownloadModule>().CurrentData);
    }
}
