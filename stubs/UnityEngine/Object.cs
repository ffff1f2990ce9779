// Stand-in for the Unity engine (UnityEngine), which no registry serves: objects, components and transforms
// as the program calls them. Layout and drawing are the engine's and are not rebuilt: values are held.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // L'objet quitte son parent, est désactivé et ses coroutines s'arrêtent
        public static void Destroy(Object pObject)
        {
            // The cast throws InvalidCastException for a component, which Unity can destroy. Unity
            // also delays destruction until the end of the frame, while here it takes effect at
            // once.
            GameObject lObject = (GameObject)pObject;
            lObject.transform.SetParent(null);
            lObject.SetActive(false);
            lObject.MarkDestroyed();
        }

        public static T Instantiate<T>(T pOriginal) where T : Object
        {
            // Only a GameObject can be copied. A component passed in makes the as-cast null and
            // throws, unlike Unity, which clones the component's whole object.
            return (T)(Object)(pOriginal as GameObject).Copy();
        }

        protected internal virtual Object Clone()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> mComponents = new List<Component>();

        public GameObject(string pName)
        {
            name = pName;
            // A new object always gets a RectTransform, where Unity gives a plain Transform unless
            // a RectTransform is required.
            transform = new RectTransform();
            Bind(transform, false);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        internal bool IsDestroyed { get; private set; }

        public void SetActive(bool pValue)
        {
            activeSelf = pValue;
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type pType)
        {
            return mComponents.FirstOrDefault(pType.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), true);
        }

        // Un composant vivant reçoit Awake puis Start, celui d'un modèle (prefab) non
        internal Component AddComponent(Type pType, bool pLive)
        {
            return Bind((Component)Activator.CreateInstance(pType), pLive);
        }

        private Component Bind(Component pComponent, bool pLive)
        {
            pComponent.gameObject = this;
            mComponents.Add(pComponent);
            if (pLive && pComponent is MonoBehaviour lBehaviour)
            {
                lBehaviour.Wake();
            }
            return pComponent;
        }

        internal GameObject Copy()
        {
            GameObject lCopy = new GameObject(name) { activeSelf = activeSelf };
            foreach (Component lComponent in mComponents.Where(c => !(c is Transform)))
            {
                lCopy.Bind((Component)lComponent.Clone(), true);
            }
            // Only localScale is carried over from the transform. Offsets and sizeDelta of a
            // RectTransform start at zero, unlike Unity, which copies them.
            lCopy.transform.localScale = transform.localScale;
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Copy().transform.SetParent(lCopy.transform);
            }
            return lCopy;
        }

        internal void MarkDestroyed()
        {
            IsDestroyed = true;
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.MarkDestroyed();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Lui-même d'abord, puis ses enfants en profondeur, sur les objets actifs seulement
        public T GetComponentInChildren<T>()
        {
            if (!gameObject.activeSelf)
            {
                return default(T);
            }
            T lFound = GetComponent<T>();
            for (int i = 0; lFound == null && i < transform.childCount; i++)
            {
                lFound = transform.GetChild(i).GetComponentInChildren<T>();
            }
            return lFound;
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> mChildren = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localScale = Vector3.one;

        public int childCount
        {
            get { return mChildren.Count; }
        }

        public Transform GetChild(int pIndex)
        {
            return mChildren[pIndex];
        }

        public void SetParent(Transform pParent)
        {
            parent?.mChildren.Remove(this);
            parent = pParent;
            pParent?.mChildren.Add(this);
        }

        // Chemin de noms séparés par '/', enfants directs, objets inactifs compris
        public Transform Find(string pPath)
        {
            Transform lFound = this;
            foreach (string lName in pPath.Split('/'))
            {
                lFound = lFound?.mChildren.FirstOrDefault(c => c.name == lName);
            }
            return lFound;
        }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Vector2 offsetMin;
        public Vector2 offsetMax;
        public Vector2 sizeDelta;

        public void SetSizeWithCurrentAnchors(Axis pAxis, float pSize)
        {
            sizeDelta = pAxis == Axis.Horizontal ? new Vector2(pSize, sizeDelta.y) : new Vector2(sizeDelta.x, pSize);
        }
    }
}
