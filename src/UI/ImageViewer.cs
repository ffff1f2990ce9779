using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Le défilement des photos et des vidéos d'une fiche : un élément par média trouvé
/// </summary>
public class ImageViewer : Bloc
{
    public void SetItems(List<Texture2D> pImages, List<string> pVideos, Style pStyle)
    {
        foreach (Texture2D lImage in pImages.FindAll(i => i != null))
        {
            AddChild<RawImage>(transform, lImage.name).texture = lImage;
        }
        foreach (string lVideo in pVideos.FindAll(v => v != null))
        {
            AddChild<VideoPlayer>(transform, Path.GetFileName(lVideo)).url = lVideo;
        }
    }
}
