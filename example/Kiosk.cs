/*
 * Builds and drives the kiosk scene from a console. Start creates the application object with its
 * simulation and download modules, sets the content path and plays a frame. Play advances frames
 * so coroutines such as menu navigation can progress. Tap finds the first active Text showing a
 * string and clicks the nearest Button on it or above it. Print writes the open menu tree, the
 * active map objects with their mode, and the nodes held by both modules.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ce que font le lecteur Unity et la scène de la borne : l'objet de l'application avec ses modules,
/// les images jouées, un toucher sur un bouton ; et l'affichage de la fiche ouverte.
/// </summary>
public static class Kiosk
{
    public static BaseApplication Start(string pContentPath)
    {
        GameObject lScene = new GameObject("Application");
        BaseApplication lApplication = lScene.AddComponent<BaseApplication>();
        lScene.AddComponent<SimulationModule>();
        lScene.AddComponent<DownloadModule>();
        // The path must be set before the first frame, because BaseApplication reads it in Start.
        lApplication.ContentPath = pContentPath;
        MonoBehaviour.PlayFrame();
        return lApplication;
    }

    // Une seconde d'images
    public static void Play()
    {
        for (int i = 0; i < 30; i++)
        {
            MonoBehaviour.PlayFrame();
        }
    }

    // Touche le bouton de l'objet actif qui montre ce texte ; faux s'il n'y en a pas
    public static bool Tap(Transform pRoot, string pText)
    {
        Transform lTarget = FindText(pRoot, pText);
        // Climbs the parents until one carries a Button; a matching Text under no Button ends at
        // null, and Tap returns false.
        while (lTarget != null && lTarget.GetComponent<Button>() == null)
        {
            lTarget = lTarget.parent;
        }
        // The null-conditional skips the click when no button was found.
        lTarget?.GetComponent<Button>().onClick.Invoke();
        return lTarget != null;
    }

    public static Transform FindText(Transform pRoot, string pText)
    {
        // An inactive object hides its whole subtree, so the search stops there; only this
        // object's own flag is checked, not its ancestors'.
        if (!pRoot.gameObject.activeSelf)
        {
            return null;
        }
        Text lText = pRoot.GetComponent<Text>();
        if (lText != null && lText.text == pText)
        {
            return pRoot;
        }
        // Depth-first, children in order: the lazy Select with FirstOrDefault stops at the first
        // subtree that returns a match.
        return Enumerable.Range(0, pRoot.childCount).Select(i => FindText(pRoot.GetChild(i), pText)).FirstOrDefault(t => t != null);
    }

    // La fiche ouverte, puis les objets montrés sur la carte et les modules
    public static void Print(BaseApplication pApplication)
    {
        for (int i = 0; i < pApplication.MenuMgr.transform.childCount; i++)
        {
            Print(pApplication.MenuMgr.transform.GetChild(i), "");
        }
        Transform lMap = pApplication.Disp3D.transform;
        // Only active map objects are listed; Mode is Normal or Selected.
        Console.WriteLine("Carte : " + string.Join(", ", Enumerable.Range(0, lMap.childCount).Select(lMap.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.name + " (" + t.GetComponent<MapObject>().Mode + ")")));
        // The booleans are ignored here; Start added both modules to the application object.
        BaseApplication.GetModule(out SimulationModule lSimulation);
        BaseApplication.GetModule(out DownloadModule lDownload);
        Console.WriteLine("Simulation : " + (lSimulation.CurrentTrack?.Id ?? "-") + " ; téléchargement : " + (lDownload.CurrentData?.Id ?? "-"));
    }

    private static void Print(Transform pObject, string pIndent)
    {
        // Inactive objects are left out together with all their children.
        if (!pObject.gameObject.activeSelf)
        {
            return;
        }
        string lLine = pIndent + pObject.name;
        Text lText = pObject.GetComponent<Text>();
        Image lImage = pObject.GetComponent<Image>();
        RawImage lRawImage = pObject.GetComponent<RawImage>();
        if (lText != null)
        {
            lLine += " \"" + lText.text + "\" " + ToHex(lText.color);
        }
        if (lImage != null)
        {
            Sprite lSprite = lImage.sprite;
            // Falls back to the texture size when the sprite has no name.
            lLine += " [image " + (lSprite == null ? "-" : lSprite.name ?? lSprite.texture.width + "x" + lSprite.texture.height) + " " + ToHex(lImage.color) + "]";
        }
        if (lRawImage?.texture != null)
        {
            lLine += " [texture " + lRawImage.texture.width + "x" + lRawImage.texture.height + "]";
        }
        Console.WriteLine(lLine);
        for (int i = 0; i < pObject.childCount; i++)
        {
            // Each level of depth adds two spaces of indent.
            Print(pObject.GetChild(i), pIndent + "  ");
        }
    }

    private static string ToHex(Color pColor)
    {
        // Each 0..1 channel is scaled to 0..255 and written as two hex digits in RGBA order, e.g.
        // (1, 0.5, 0, 1) gives 0.5*255 = 127.5, rounded to 128, so the result is #FF8000FF.
        return "#" + string.Concat(new[] { pColor.r, pColor.g, pColor.b, pColor.a }.Select(c => Mathf.RoundToInt(c * 255).ToString("X2")));
    }
}
