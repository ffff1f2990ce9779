/// <summary>
/// Defines the style keys shared by sheet screens: four colors for background, text and blocks,
/// open and close quote images, and icons for address, mail, web and phone. Each entry pairs a key
/// name with the kind of value it expects and a French description. The overrides file them as
/// Style infos of the FicheBase class in the Main menu. FicheRando reads the background, text and
/// bloc colors from here when it builds its layout.
/// </summary>
public class FicheBaseStyle : InfosEnum
{
	public override EnumerationType GetEnumType()
	{
		return EnumerationType.Style;
	}

	public override string GetRefClassName()
	{
		return "FicheBase";
	}
	
	public override MenuType GetMenuType()
	{
		return MenuType.Main;
	}

	public FicheBaseStyle(string name, InfosType type, string desc) : base(name, type, desc) {}

	public static FicheBaseStyle FicheBackgroundColor = new FicheBaseStyle("Fiche_background_color", InfosType.Color, "Couleur de fond");
	public static FicheBaseStyle FicheTextColor = new FicheBaseStyle("Fiche_text_color", InfosType.Color, "Couleur du texte");
	public static FicheBaseStyle FicheBlocColor = new FicheBaseStyle("Fiche_bloc-color", InfosType.Color, "Couleur du texte dans les blocs");
	public static FicheBaseStyle FicheTextBlocColor = new FicheBaseStyle("Fiche_textBloc_color", InfosType.Color, "Couleur des blocs");
	
    public static FicheBaseStyle closeQuote = new FicheBaseStyle("Fiche_closeQuote", InfosType.Image, "Image des guillemets démarrant la description");
    public static FicheBaseStyle openQuote = new FicheBaseStyle("Fiche_openQuote", InfosType.Image, "Image des guillemets démarrant la description");

    public static FicheBaseStyle address = new FicheBaseStyle("Fiche_address", InfosType.Image, "Icone adresse");
	public static FicheBaseStyle mail = new FicheBaseStyle("Fiche_mail", InfosType.Image, "Icone mail");
	public static FicheBaseStyle web = new FicheBaseStyle("Fiche_web", InfosType.Image, "Icone web");
	public static FicheBaseStyle phone = new FicheBaseStyle("Fiche_phone", InfosType.Image, "Icone phone");
}
