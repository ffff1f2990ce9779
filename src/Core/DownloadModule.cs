using UnityEngine;

/// <summary>
/// Le téléchargement de la fiche ouverte : tient le noeud qu'on lui donne
/// </summary>
public class DownloadModule : MonoBehaviour
{
    public DataNode CurrentData { get; private set; }

    public void SetData(DataNode pNode)
    {
        CurrentData = pNode;
    }

    public void UnsetData(DataNode pNode)
    {
        if (CurrentData == pNode)
        {
            CurrentData = null;
        }
    }
}
