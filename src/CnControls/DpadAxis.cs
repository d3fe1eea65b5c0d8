using UnityEngine;

namespace CnControls
{
    /// <summary>
    /// One direction of a Dpad: pressing it sets its VirtualAxis to the multiplier until the same
    /// finger lifts.
    /// </summary>
    public class DpadAxis : MonoBehaviour
    {
        public string AxisName;
        public float AxisMultiplier;

        public RectTransform RectTransform { get; private set; }
        public VirtualAxis VirtualAxis { get; private set; }

        private int? _lastFingerId;

        private void Awake()
        {
            RectTransform = GetComponent<RectTransform>();
            VirtualAxis = new VirtualAxis(AxisName);
        }

        public void Press(Vector2 screenPoint, Camera eventCamera, int pointerId)
        {
            VirtualAxis.Value = AxisMultiplier;
            _lastFingerId = pointerId;
        }

        public void TryRelease(int pointerId)
        {
            if (_lastFingerId == pointerId)
            {
                VirtualAxis.Value = 0f;
                _lastFingerId = null;
            }
        }
    }
}
