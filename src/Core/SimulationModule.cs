using UnityEngine;

/// <summary>
/// La simulation du parcours d'un tracé : tient le noeud qu'on lui donne
/// </summary>
public class SimulationModule : MonoBehaviour
{
    public DataNode CurrentTrack { get; private set; }

    public void SetTrack(DataNode pNode)
    {
        CurrentTrack = pNode;
    }

    public void UnsetTrack(DataNode pNode)
    {
        if (CurrentTrack == pNode)
        {
            CurrentTrack = null;
        }
    }
}
