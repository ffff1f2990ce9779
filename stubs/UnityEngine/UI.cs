// Stand-in for the Unity engine's UI, events and video player (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.Video): values are held, nothing is drawn.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction mListeners;

        public void AddListener(UnityAction pAction)
        {
            mListeners += pAction;
        }

        public void Invoke()
        {
            mListeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick { get; private set; } = new UnityEvent();

        // Une copie a ses propres auditeurs
        protected internal override Object Clone()
        {
            Button lCopy = (Button)base.Clone();
            lCopy.onClick = new UnityEvent();
            return lCopy;
        }
    }

    public class LayoutElement : MonoBehaviour
    {
        public float preferredWidth;
        public float preferredHeight;
    }

    /// <summary>
    /// This stub only holds constraintCount and lays nothing out, while Unity's GridLayoutGroup
    /// sizes and places its children in cells.
    /// </summary>
    public class GridLayoutGroup : MonoBehaviour
    {
        public int constraintCount;
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : MonoBehaviour
    {
        public string url;
    }
}
