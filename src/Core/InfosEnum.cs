public enum InfosType { String, Integer, Float, Color, Image, ImageArray, StringArray, Node, Vector3, Vector4 }

public enum EnumerationType { Style, Data }

public enum MenuType { Main, Popup, Other }

/// <summary>
/// Une clé de style ou de données d'un menu : son nom dans le contenu, son type, sa description
/// </summary>
public abstract class InfosEnum
{
    protected InfosEnum(string name, InfosType type, string desc, InfosEnum parent = null)
    {
        Value = name;
        Type = type;
        Description = desc;
        Parent = parent;
    }

    public string Value { get; private set; }
    public InfosType Type { get; private set; }
    public string Description { get; private set; }
    public InfosEnum Parent { get; private set; }

    public abstract EnumerationType GetEnumType();

    public abstract string GetRefClassName();

    public abstract MenuType GetMenuType();
}
