/*
 * Creates a hidden map object for each node that has a track or a position, and shows or hides
 * these objects. Groups record, by name, the node lists a caller has registered. When one group is
 * hidden, any node that another registered group still contains stays on screen. A group protects
 * its nodes only after AddGroup and until RemoveGroup.
 */
using System.Collections.Generic;
using System.Linq;
using SimpleJSON;
using UnityEngine;

/// <summary>
/// L'affichage de la carte : l'objet de chaque noeud (un tracé ou une position), montré par la carte ou par une fiche
/// </summary>
public class Disp3D : MonoBehaviour
{
    /// <summary>
    /// Keyed by group name; adding a name again replaces its list.
    /// </summary>
    private readonly Dictionary<string, List<DataNode>> mGroups = new Dictionary<string, List<DataNode>>();

    public void CreateMapObject(DataNode pNode)
    {
        JSONNode lTrack = pNode.JSONNode["track"];
        // Such nodes keep a null MapObject, and Show and HideData skip them.
        if (lTrack == null && pNode.JSONNode["position"] == null)
        {
            return;
        }
        GameObject lObject = new GameObject(pNode.Id);
        lObject.transform.SetParent(transform);
        // Objects start hidden; only Show makes them visible.
        lObject.SetActive(false);
        if (lTrack == null)
        {
            pNode.MapObject = lObject.AddComponent<MapObject>();
        }
        else
        {
            Track lTrackObject = lObject.AddComponent<Track>();
            lTrackObject.SetPoints(lTrack);
            pNode.MapObject = lTrackObject;
        }
        pNode.MapObject.RefModule = this;
    }

    public void AddGroup(string pName, List<DataNode> pNodes)
    {
        mGroups[pName] = pNodes;
    }

    public void RemoveGroup(string pName, List<DataNode> pNodes)
    {
        // Removal is by name alone.
        mGroups.Remove(pName);
    }

    public void ShowData(List<DataNode> pNodes, string pGroup)
    {
        // Showing does not register the group; only AddGroup does.
        pNodes.ForEach(Show);
    }

    public void HideData(List<DataNode> pNodes, string pGroup)
    {
        foreach (DataNode lNode in pNodes)
        {
            // Un objet reste affiché tant qu'un autre groupe le contient
            if (lNode.MapObject != null && !mGroups.Any(g => g.Key != pGroup && g.Value.Contains(lNode)))
            {
                lNode.MapObject.gameObject.SetActive(false);
            }
        }
    }

    public void Show(DataNode pNode)
    {
        if (pNode.MapObject != null)
        {
            pNode.MapObject.gameObject.SetActive(true);
        }
    }
}
