/// <summary>
/// Holds the icon and text keys that a label style must both define for the trail sheet to show
/// that label. They are filed as Style infos of the Label class.
/// </summary>
public class LabelStyle : InfosEnum
{
	public LabelStyle (string name, InfosType type, string description) : base(name, type, description)
	{

	}

	public static LabelStyle Icon = new LabelStyle("Label_icon", InfosType.Image, "Icon du label");
	public static LabelStyle Text = new LabelStyle("Label_text", InfosType.String, "Text du label");
	
	public override EnumerationType GetEnumType()
	{
		return EnumerationType.Style;
	}

	public override string GetRefClassName()
	{
		return "Label";
	}

	public override MenuType GetMenuType()
	{
		return MenuType.Other;
	}
}
