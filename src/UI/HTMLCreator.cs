using System.Collections;
using System.Net;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Construit une page HTML : un texte par bloc (titres, paragraphes, éléments de liste), les autres balises retirées
/// </summary>
public class HTMLCreator : MonoBehaviour
{
    private static readonly Regex sBlock = new Regex(@"<(h[1-6]|p|li)\b[^>]*>(.*?)</\1\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    private static readonly Regex sTag = new Regex("<[^>]*>");

    public static HTMLCreator Create(RectTransform pParent)
    {
        GameObject lObject = new GameObject("HTMLCreator");
        lObject.transform.SetParent(pParent);
        return lObject.AddComponent<HTMLCreator>();
    }

    // pKeep garde ce qui a déjà été construit
    public IEnumerator Init(string pHtml, bool pKeep)
    {
        for (int i = transform.childCount - 1; i >= 0 && !pKeep; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
        foreach (Match lBlock in sBlock.Matches(pHtml))
        {
            GameObject lObject = new GameObject(lBlock.Groups[1].Value.ToLowerInvariant());
            lObject.AddComponent<Text>().text = WebUtility.HtmlDecode(sTag.Replace(lBlock.Groups[2].Value, "")).Trim();
            lObject.transform.SetParent(transform);
            yield return null;
        }
    }
}
