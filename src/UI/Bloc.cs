/*
 * Provides helpers for UI blocks. Named children under the block are looked up and filled, and
 * each is active only when it has a value. New children can also be built at run time. SetColor
 * tints the block's own Image and, recursively, every Text below it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base des blocs des fiches : ils remplissent leurs enfants et cachent ceux qui n'ont pas de valeur
/// </summary>
public abstract class Bloc : MonoBehaviour
{
    // Couleur du fond du bloc et de tous ses textes
    public void SetColor(Color pBlocColor, Color pTextColor)
    {
        GetComponent<Image>().color = pBlocColor;
        SetTextColor(transform, pTextColor);
    }

    /// <summary>
    /// Walks all descendants depth-first, not only the direct children.
    /// </summary>
    private static void SetTextColor(Transform pParent, Color pColor)
    {
        for (int i = 0; i < pParent.childCount; i++)
        {
            Text lText = pParent.GetChild(i).GetComponent<Text>();
            if (lText != null)
            {
                lText.color = pColor;
            }
            SetTextColor(pParent.GetChild(i), pColor);
        }
    }

    protected Text SetText(string pPath, string pValue)
    {
        // pPath is a Find path relative to the block, such as "Address/Text".
        Text lText = transform.Find(pPath).GetComponent<Text>();
        lText.text = pValue;
        // Null or empty text deactivates the child; it is returned so callers can still set its
        // color.
        lText.gameObject.SetActive(!string.IsNullOrEmpty(pValue));
        return lText;
    }

    protected Image SetImage(string pPath, Sprite pSprite)
    {
        Image lImage = transform.Find(pPath).GetComponent<Image>();
        lImage.sprite = pSprite;
        // A null sprite hides the image.
        lImage.gameObject.SetActive(pSprite != null);
        return lImage;
    }

    protected static T AddChild<T>(Transform pParent, string pName) where T : Component
    {
        GameObject lChild = new GameObject(pName);
        // The new child goes after any existing children of the parent.
        lChild.transform.SetParent(pParent);
        return lChild.AddComponent<T>();
    }

    protected static Text AddText(Transform pParent, string pValue, Color pColor)
    {
        Text lText = AddChild<Text>(pParent, "Text");
        lText.text = pValue;
        lText.color = pColor;
        return lText;
    }
}
