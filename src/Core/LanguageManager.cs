using SimpleJSON;
using UnityEngine;

/// <summary>
/// Les textes de l'interface, lus dans Resources/Language.json
/// </summary>
public static class LanguageManager
{
    private static JSONNode sTexts;

    public static string GetValue(string pKey)
    {
        if (sTexts == null)
        {
            sTexts = JSON.Parse(Resources.Load<TextAsset>("Language").text);
        }
        return sTexts[pKey];
    }
}
