/*
 * Holds one content node from the JSON: its id, name, raw content and function objects, the
 * behaviour it shares with nodes of the same behaviour name, its children, and its map object.
 */
using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// Un noeud du contenu : une fiche, ses enfants et son objet sur la carte
/// </summary>
public class DataNode
{
    public DataNode(JSONNode pJson, NodeBehaviour pBehaviour)
    {
        JSONNode = pJson;
        Id = pJson["id"];
        Name = pJson["name"];
        ContentNode = pJson["content"];
        FunctionNode = pJson["function"];
        Behaviour = pBehaviour;
        // Starts empty; the loader adds each child after building it.
        Children = new List<DataNode>();
    }

    public string Id { get; private set; }
    public string Name { get; private set; }
    public List<DataNode> Children { get; private set; }
    /// <summary>
    /// Stays null when the JSON has neither a track nor a position.
    /// </summary>
    public MapObject MapObject { get; set; }
    public NodeBehaviour Behaviour { get; private set; }
    public JSONNode ContentNode { get; private set; }
    public JSONNode FunctionNode { get; private set; }
    public JSONNode JSONNode { get; private set; }
}
