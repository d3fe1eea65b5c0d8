// Stand-in for the Unity engine: the UI components and pointer events the scripts use.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        /// <summary>
        /// This stub stores any value as given. Unity's Slider clamps value to its min and max, 0
        /// to 1 by default.
        /// </summary>
        public float value { get; set; }
    }

    public class Button : Component
    {
        public bool interactable { get; set; } = true;
    }

    public class Text : Component
    {
        public string text { get; set; }
    }

    public class Image : Component
    {
        public Sprite sprite { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public Vector2 position { get; set; }
        public int pointerId { get; set; }
        public Camera pressEventCamera { get; set; }
    }
}
