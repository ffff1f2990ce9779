/*
 * Opens two trail cards from the example content. rando1's content fills every block. rando2 lacks
 * some fields, so the card is expected to show values taken from its track and to hide the empty
 * blocks. Both tests also check which node the simulation and download modules hold after the card
 * opens.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FicheRandoTests
{
    [Fact]
    public void ShowsTheTrailFromItsContent()
    {
        BaseApplication lApplication = Cards.Open("rando1");
        Transform lCard = Cards.Card(lApplication);

        Assert.Equal("Le tour du lac de Paladru", Cards.Text(lCard, "TitleLine/Title").text);
        Assert.StartsWith("Une balade en sous-bois", Cards.Text(lCard, "DescriptionBloc/Text").text);
        Assert.Equal("Jaune", Cards.Text(lCard, "FirstLine/BalisageBloc/Name").text);
        // The expected colour is built from its hex bytes, each divided by 255 to give the float
        // components that Color holds.
        Assert.Equal(new Color(0xF2 / 255f, 0xC5 / 255f, 0f), lCard.Find("FirstLine/BalisageBloc/Icon").GetComponent<Image>().color);
        Transform lNotation = lCard.Find("FirstLine/DifficultyBloc/Notation");
        // The second piece of each sprite name, split on '_' and '.', tells a lit image from an
        // unlit one, so this array means three lit images out of four.
        Assert.Equal(new[] { "on", "on", "on", "off" }, Enumerable.Range(0, lNotation.childCount).Select(i => lNotation.GetChild(i).GetComponent<Image>().sprite.name.Split('_', '.')[1]));
        Assert.Equal("Moyenne", Cards.Text(lCard, "FirstLine/DifficultyBloc/Title").text);
        Assert.Equal("Aller-retour", Cards.Text(lCard, "FirstLine/TypeTrajet_ImageAndTextEntry/Text").text);
        Assert.Equal("VTT", Cards.Text(lCard, "FirstLine/TypeCyclo_ImageAndTextEntry/Text").text);
        Assert.Equal("12,5 km", Cards.Text(lCard, "InfosRandoBloc/Distance").text);
        Assert.Equal("3h30", Cards.Text(lCard, "InfosRandoBloc/Duration").text);
        Assert.Equal("350m", Cards.Text(lCard, "InfosRandoBloc/Elevation").text);
        Assert.Equal("Parking de la plage, Charavines", Cards.Text(lCard, "Infos/TitleAndTextBloc_Departure/Text").text);
        Assert.Equal("GR de Pays", Cards.Text(lCard, "ImageAndTextGridBloc/Entry/Text").text);
        // The photo is checked through its texture's height, which comes from the image file that
        // was loaded.
        Assert.Equal(300, lCard.Find("Photo").GetComponent<RawImage>().texture.height);
        Assert.Equal("rando1", Cards.Module<SimulationModule>().CurrentTrack.Id);
        Assert.Equal("rando1", Cards.Module<DownloadModule>().CurrentData.Id);
    }

    [Fact]
    public void FallsBackOnTheTrackAndHidesWhatIsMissing()
    {
        BaseApplication lApplication = Cards.Open("rando2");
        Transform lCard = Cards.Card(lApplication);

        // Building the expected text with ToString("0.0") uses the current culture's decimal
        // separator, so the check holds in any culture.
        Assert.Equal(3.3.ToString("0.0") + " km", Cards.Text(lCard, "InfosRandoBloc/Distance").text);
        Assert.Equal("150m", Cards.Text(lCard, "InfosRandoBloc/Elevation").text);
        Assert.False(Cards.Shown(lCard, "FirstLine/BalisageBloc"));
        // The first line's grid is expected to have 3 columns once the balisage block is hidden.
        Assert.Equal(3, lCard.Find("FirstLine").GetComponent<CustomGridLayout>().constraintCount);
        Assert.False(Cards.Shown(lCard, "Infos/TitleAndTextBloc_Departure"));
        Assert.True(Cards.Shown(lCard, "Infos/TitleAndTextBloc_City"));
        Assert.False(Cards.Shown(lCard, "Photo"));
        // The simulation module is expected to hold no track for rando2, while the download module
        // still holds the node.
        Assert.Null(Cards.Module<SimulationModule>().CurrentTrack);
        Assert.Equal("rando2", Cards.Module<DownloadModule>().CurrentData.Id);
    }
}
