/// <summary>
/// Adds the lit and unlit notation images, which the trail sheet passes to its difficulty block, to
/// the shared sheet style keys. They are filed as Style infos of the FicheRando class in the Main
/// menu.
/// </summary>
public class FicheRandoStyle : FicheBaseStyle
{
	public FicheRandoStyle(string name, InfosType type, string description) : base(name, type, description)
	{

	}

	public static FicheRandoStyle Notation = new FicheRandoStyle("FicheRando_notation_icon", InfosType.Image, "Image utilisé pour la notation");
	public static FicheRandoStyle Notation_off = new FicheRandoStyle("FicheRando_notation_icon_off", InfosType.Image, "Image utilisé pour la notation (version 'éteinte' permettant de visualiser la notation maximale)");
	
	public override EnumerationType GetEnumType()
	{
		return EnumerationType.Style;
	}

	public override string GetRefClassName()
	{
		return "FicheRando";
	}

	public override MenuType GetMenuType()
	{
		return MenuType.Main;
	}
}
