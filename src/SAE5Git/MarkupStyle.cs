/// <summary>
/// Holds the color and background image keys read from the style named by a trail's markup color
/// keyword. They are filed as Style infos of the Markup class in the Other menu.
/// </summary>
public class MarkupStyle : InfosEnum
{
	public MarkupStyle (string name, InfosType type, string description) : base(name, type, description)
	{

	}

	public static MarkupStyle Balisage_Color = new MarkupStyle("Markup_color_balisage", InfosType.Color, "Couleur du balisage");
	public static MarkupStyle Balisage_Type = new MarkupStyle("Markup_type_balisage", InfosType.Image, "Image en fond de l'icone");
	
	public override EnumerationType GetEnumType()
	{
		return EnumerationType.Style;
	}

	public override string GetRefClassName()
	{
		return "Markup";
	}

	public override MenuType GetMenuType()
	{
		return MenuType.Other;
	}
}
