// Stand-in for Unity's UI (UnityEngine.UI) and event-system types the scripts use.
// Not the real engine: nothing is drawn; the host prints texts and sprite names instead.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;

        public void SetMaterialDirty()
        {
        }
    }

    public sealed class Image : Graphic
    {
        public Sprite sprite;

        /// <summary>
        /// The placeholder sprites have no size to take.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    public sealed class Text : Graphic
    {
        public string text = string.Empty;
    }

    public sealed class InputField : MonoBehaviour
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    /// <summary>
    /// Told by the event system when a drag on the object ends.
    /// </summary>
    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
