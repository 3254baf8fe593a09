using UnityEngine;

namespace UGUILibrary
{
    public class UIFormScript : MonoBehaviour
    {
    }

    public class UIComponent : MonoBehaviour
    {
    }

    public interface ISkyElement
    {
    }

    /// <summary>
    /// A text drawn in the game's own number font.
    /// </summary>
    public class UINewText : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public static class UGUIExtension
    {
        /// <summary>
        /// Shows the named sprite; a gray one (a hero not owned) is tinted gray.
        /// </summary>
        public static void SetSprite(this UnityEngine.UI.Image image, string spriteName, bool isGray = false)
        {
            image.sprite = Resources.Load<Sprite>(spriteName);
            image.color = isGray ? new Color(0.5f, 0.5f, 0.5f, 1f) : Color.white;
        }

        public static void CustomSetActive(this GameObject go, bool active)
        {
            if (go.activeSelf != active)
            {
                go.SetActive(active);
            }
        }
    }
}
