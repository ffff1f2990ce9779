/*
 * Extends the shared sheet style keys with images for a service sheet: a background and an arrow
 * for the companion app block, plus a notation icon. The overrides file them as Style infos of the
 * FicheServiceBase class in the Main menu.
 */
using UnityEngine;

public class FicheServiceBaseStyle : FicheBaseStyle
{
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Style;
    }

    public override string GetRefClassName()
    {
        return "FicheServiceBase";
    }
	
    public override MenuType GetMenuType()
    {
        return MenuType.Main;
    }

    public FicheServiceBaseStyle(string name, InfosType type, string desc) : base(name, type, desc) {}

    public static FicheServiceBaseStyle qr_back = new FicheServiceBaseStyle("FicheServiceBase_qr_back", InfosType.Image, "Image de fond pour l'appli compagnon");
    public static FicheServiceBaseStyle qr_arrow = new FicheServiceBaseStyle("FicheServiceBase_qr_arrow", InfosType.Image, "Flèche sur l'image pour l'appli compagnon");
    public static FicheServiceBaseStyle notation_icon = new FicheServiceBaseStyle("FicheServiceBase_notation_icon", InfosType.Image, "Image utilisée pour la notation (les étoiles des hôtels par défaut)");
}
