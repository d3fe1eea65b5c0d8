/*
 * Routes pointer events on a dpad to its axes: a press goes to every axis whose rectangle contains
 * the pointer, and a release is offered to all axes by pointer id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
namespace CnControls
{
    public class Dpad : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public DpadAxis[] DpadAxis;

        public Camera CurrentEventCamera { get; set; }

        public void OnPointerDown(PointerEventData eventData)
        {
            // Keeps the last known camera when the event brings none, so the hit test below still
            // has one.
            CurrentEventCamera = eventData.pressEventCamera ?? CurrentEventCamera;

            foreach (var axis in DpadAxis)
            {
                if (RectTransformUtility.RectangleContainsScreenPoint(axis.RectTransform, eventData.position,
                        CurrentEventCamera))
                {
                    axis.Press(eventData.position, CurrentEventCamera, eventData.pointerId);
                }
            }
        }


        public void OnPointerUp(PointerEventData eventData)
        {
            // Every axis gets the id, whether or not this pointer pressed it.
            foreach (var axis in DpadAxis)
                axis.TryRelease(eventData.pointerId);
        }
    }
}
