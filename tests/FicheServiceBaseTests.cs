/*
 * Opens two service cards from the example content. hotel1 fills every block, including the QR
 * code. For hotel2, the blocks it has no data for are expected to be hidden. The QR check rebuilds
 * the code with QRCoder and samples the card's texture at the centre of each module.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QRCoder;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FicheServiceBaseTests
{
    [Fact]
    public void ShowsTheServiceFromItsContent()
    {
        BaseApplication lApplication = Cards.Open("hotel1");
        Transform lCard = Cards.Card(lApplication);

        Assert.Equal("Hôtel du Lac", Cards.Text(lCard, "TitleLine/nameLine/nom").text);
        Assert.Equal("Hôtel", Cards.Text(lCard, "TitleLine/typeLine/type").text);
        Assert.Equal(3, lCard.Find("TitleLine/typeLine/notation").childCount);
        Assert.Equal("12 quai du Lac, 38850 Charavines", Cards.Text(lCard, "InfosServiceBloc/Address/Text").text);
        Assert.Equal("contact@hotel-du-lac.example", Cards.Text(lCard, "InfosServiceBloc/Mail/Text").text);
        Assert.Equal("www.hotel-du-lac.example", Cards.Text(lCard, "InfosServiceBloc/Web/Text").text);
        Assert.Equal("04 76 00 00 00", Cards.Text(lCard, "InfosServiceBloc/Phone/Text").text);
        Assert.Equal("Français, Anglais", Cards.Text(lCard, "InfosServiceBloc/Languages").text);
        Assert.Equal("Carte bancaire, Chèques vacances", Cards.Text(lCard, "InfosServiceBloc/Payments").text);
        // Le texte du bloc prend la couleur du texte des blocs, pas celle du bloc
        Assert.Equal(Color.white, Cards.Text(lCard, "InfosServiceBloc/Phone/Text").color);
        Assert.Equal("Toute l'année", Cards.Text(lCard, "Ouverture_TitleAndTextBloc/Text").text);
        Assert.Equal("À partir de 85 € la nuit", Cards.Text(lCard, "Tarif_TitleAndTextBloc/Text").text);
        Transform lEquipment = lCard.Find("Equipment_TitleAndGridTextBloc/Grid");
        Assert.Equal(new[] { "Wifi", "Parking", "Restaurant" }, Enumerable.Range(0, lEquipment.childCount).Select(i => lEquipment.GetChild(i).GetComponent<Text>().text));
        Assert.Equal("Clef verte", Cards.Text(lCard, "ImageAndTextGridBloc/Entry/Text").text);

        // Le QR code est celui de l'identifiant d'origine, première ligne en haut
        Texture2D lQR = lCard.Find("QRCodeCompanion/BackQR/QR").GetComponent<Image>().sprite.texture;
        // The same text and error-correction level Q as in Utils.StringToQRCode give the same
        // module matrix, so each module can be compared with the card's pixels.
        List<BitArray> lModules = new QRCodeGenerator().CreateQrCode("hotel-du-lac-42", QRCodeGenerator.ECCLevel.Q).ModuleMatrix;
        int lCount = lModules.Count;
        for (int y = 0; y < lCount; y++)
        {
            for (int x = 0; x < lCount; x++)
            {
                // In this 512-pixel texture, module x covers pixels x*512/lCount up to
                // (x+1)*512/lCount, so (2x+1)*256/lCount is its centre. If lCount were 25, then x
                // = 0 gives pixel 10, which lies inside 0 to 20. Rows are read from 511 downward,
                // and set modules are expected white on black.
                Assert.Equal(lModules[y][x] ? Color.white : Color.black, lQR.GetPixel((2 * x + 1) * 256 / lCount, 511 - (2 * y + 1) * 256 / lCount));
            }
        }
    }

    [Fact]
    public void HidesWhatTheServiceDoesNotHave()
    {
        Transform lCard = Cards.Card(Cards.Open("hotel2"));

        Assert.Equal("Gîte du Moulin", Cards.Text(lCard, "TitleLine/nameLine/nom").text);
        // Each path is also the assertion's message, so a failing check names the block that is
        // still shown.
        foreach (string lPath in new[] { "TitleLine/typeLine/notation", "QRCodeCompanion", "DescriptionBloc", "Photo", "ImageViewer", "InfosServiceBloc/Mail", "Ouverture_TitleAndTextBloc", "Equipment_TitleAndGridTextBloc", "ImageAndTextGridBloc" })
        {
            Assert.False(Cards.Shown(lCard, lPath), lPath);
        }
        // The address stays shown, so hiding works field by field and not on the whole
        // InfosServiceBloc.
        Assert.True(Cards.Shown(lCard, "InfosServiceBloc/Address"));
    }
}
