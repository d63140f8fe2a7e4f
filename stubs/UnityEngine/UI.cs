// Stand-in for the Unity engine (not Unity): the UI and input-event types the game's scripts use.
using System.Linq;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 cellSize = new Vector2(100, 100);

        // One row from the rect's left edge, a cell per active child, each child sized to its cell.
        internal void Layout()
        {
            RectTransform rect = GetComponent<RectTransform>();
            float left = rect.position.x - rect.sizeDelta.x * rect.pivot.x;
            float y = rect.position.y + rect.sizeDelta.y * (0.5f - rect.pivot.y);
            int i = 0;
            foreach (Transform child in rect.Cast<Transform>().Where(t => t.gameObject.activeSelf))
            {
                ((RectTransform)child).sizeDelta = cellSize;
                child.position = new Vector3(left + cellSize.x * (i + 0.5f), y, child.position.z);
                i++;
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine
{
    public static class RectTransformUtility
    {
        // The point less the rect's position.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }
}
