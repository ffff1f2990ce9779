/// <summary>
/// Describes a data key of the "FicheCircuit" menu, whose enumeration kind is Data and whose menu
/// type is Main.
/// </summary>
public class FicheCircuitData : InfosEnum
{
    public FicheCircuitData(string name, InfosType type, string desc) : base(name, type, desc) {}

    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Data;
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
