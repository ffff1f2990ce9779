/// <summary>
/// Describes a style key of the "FicheCircuit" menu, whose enumeration kind is Style and whose menu
/// type is Main.
/// </summary>
public class FicheCircuitStyle : InfosEnum
{
    public FicheCircuitStyle(string name, InfosType type, string desc) : base(name, type, desc) {}

    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Style;
    }

    public override string GetRefClassName()
    {
        return "FicheCircuit";
    }

    public override MenuType GetMenuType()
    {
        return MenuType.Main;
    }
}
