using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Les médias du contenu, dont les chemins sont relatifs au fichier de contenu
/// </summary>
public class MediaManager
{
    private static readonly string[] sVideoExtensions = { ".mp4", ".webm", ".mov", ".avi", ".ogv" };
    private static MediaManager sInstance;

    public string Folder { get; set; }

    public static MediaManager GetInstance()
    {
        if (sInstance == null)
        {
            sInstance = new MediaManager();
        }
        return sInstance;
    }

    // null quand le fichier n'existe pas
    public Texture2D GetTexture(string pPath, FilterMode pFilter, TextureWrapMode pWrap)
    {
        string lFile = GetFullPath(pPath);
        if (lFile == null)
        {
            return null;
        }
        Texture2D lTexture = new Texture2D(2, 2) { name = pPath, filterMode = pFilter, wrapMode = pWrap };
        lTexture.LoadImage(File.ReadAllBytes(lFile));
        return lTexture;
    }

    public bool IsVideo(string pPath)
    {
        return sVideoExtensions.Contains(Path.GetExtension(pPath).ToLowerInvariant());
    }

    public string GetVideo(string pPath)
    {
        return GetFullPath(pPath);
    }

    // Le chemin complet du média, null quand il n'existe pas
    private string GetFullPath(string pPath)
    {
        string lFile = Path.Combine(Folder, pPath);
        return string.IsNullOrEmpty(pPath) || !File.Exists(lFile) ? null : lFile;
    }
}
