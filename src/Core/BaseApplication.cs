using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using UnityEngine;

/// <summary>
/// Le départ de l'application : charge le fichier de contenu, ses styles, les noeuds et leurs objets sur la carte.
/// Les modules sont des composants de son objet, posés par la scène.
/// </summary>
public class BaseApplication : MonoBehaviour
{
    private static BaseApplication sInstance;

    // Un comportement par nom, construit une seule fois pour tous les noeuds qui le partagent
    private readonly Dictionary<string, NodeBehaviour> mBehaviours = new Dictionary<string, NodeBehaviour>();

    // Chemin du fichier de contenu de la borne
    public string ContentPath;

    public MenuManager MenuMgr { get; private set; }
    public Disp3D Disp3D { get; private set; }
    public Dictionary<string, DataNode> Nodes { get; private set; }

    public static BaseApplication GetInstance()
    {
        return sInstance;
    }

    // Vrai quand l'objet de l'application porte ce module
    public static bool GetModule<T>(out T pModule)
    {
        pModule = sInstance.GetComponent<T>();
        return pModule != null;
    }

    private void Awake()
    {
        sInstance = this;
        MenuMgr = CreateChild("Menus").AddComponent<MenuManager>();
        Disp3D = CreateChild("Disp3D").AddComponent<Disp3D>();
    }

    private GameObject CreateChild(string pName)
    {
        GameObject lChild = new GameObject(pName);
        lChild.transform.SetParent(transform);
        return lChild;
    }

    private void Start()
    {
        JSONNode lContent = JSON.Parse(File.ReadAllText(ContentPath));
        MediaManager.GetInstance().Folder = Path.GetDirectoryName(Path.GetFullPath(ContentPath));
        Style.Register(lContent["styles"]);
        Nodes = new Dictionary<string, DataNode>();
        for (int i = 0; i < lContent["nodes"].Count; i++)
        {
            // La carte montre les noeuds du premier niveau ; les fiches montrent leurs enfants
            Disp3D.Show(CreateNode(lContent["nodes"][i], lContent["behaviours"]));
        }
    }

    private DataNode CreateNode(JSONNode pJson, JSONNode pBehaviours)
    {
        string lName = pJson["behaviour"];
        if (!mBehaviours.ContainsKey(lName))
        {
            mBehaviours[lName] = new NodeBehaviour(pBehaviours[lName]);
        }
        DataNode lNode = new DataNode(pJson, mBehaviours[lName]);
        Nodes[lNode.Id] = lNode;
        Disp3D.CreateMapObject(lNode);
        for (int i = 0; i < pJson["children"].Count; i++)
        {
            lNode.Children.Add(CreateNode(pJson["children"][i], pBehaviours));
        }
        return lNode;
    }
}
