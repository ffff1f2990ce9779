using UnityEngine;

/// <summary>
/// L'objet d'un noeud sur la carte
/// </summary>
public class MapObject : MonoBehaviour
{
    public enum MapObjectMode { Normal, Selected }

    public Disp3D RefModule { get; set; }
    public MapObjectMode Mode { get; private set; }

    public void SetMode(MapObjectMode pMode)
    {
        Mode = pMode;
    }
}
