using SimpleJSON;
using UnityEngine;

/// <summary>
/// Un style du contenu : des couleurs, des images et des textes rangés par clé (InfosEnum)
/// </summary>
public class Style
{
    private static JSONNode sStyles;

    private readonly JSONNode mInfos;

    private Style(JSONNode pInfos)
    {
        mInfos = pInfos;
    }

    public static void Register(JSONNode pStyles)
    {
        sStyles = pStyles;
    }

    // null quand il n'y a pas de style de ce nom
    public static Style GetStyle(string pName)
    {
        JSONNode lInfos = sStyles[pName];
        return lInfos == null ? null : new Style(lInfos);
    }

    public bool InfoExist(string pKey)
    {
        return mInfos[pKey] != null;
    }

    public Color GetColor(InfosEnum pKey)
    {
        Color lColor;
        return ColorUtility.TryParseHtmlString(mInfos[pKey.Value], out lColor) ? lColor : Color.white;
    }

    // null quand il n'y a pas d'image
    public Sprite GetSprite(InfosEnum pKey)
    {
        Texture2D lTexture = MediaManager.GetInstance().GetTexture(mInfos[pKey.Value], FilterMode.Bilinear, TextureWrapMode.Clamp);
        return lTexture == null ? null : Sprite.Create(lTexture, new Rect(0, 0, lTexture.width, lTexture.height), new Vector2(0.5f, 0.5f));
    }

    public string GetString(InfosEnum pKey)
    {
        return mInfos[pKey.Value];
    }
}
