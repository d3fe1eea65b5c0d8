// Stand-in for the Unity engine: positions, directions and rotations.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Transform parent { get; private set; }

        public void SetParent(Transform p)
        {
            parent = p;
        }

        // Euler angles simply add up: enough for the one-axis spins the scripts make.
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            // relativeTo is ignored and the angles are added as they are. Unity instead turns
            // about the axes that Space selects, and its eulerAngles come back within 0 to 360.
            rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
            float yaw = MathF.Atan2(d.x, d.z);
            rotation = Quaternion.Euler(new Vector3(pitch, yaw, 0f) * (180f / MathF.PI));
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public static class RectTransformUtility
    {
        // The rect is centred on its position; an overlay canvas needs no camera.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return MathF.Abs(screenPoint.x - rect.position.x) <= rect.sizeDelta.x / 2f
                && MathF.Abs(screenPoint.y - rect.position.y) <= rect.sizeDelta.y / 2f;
        }
    }

    public enum Space
    {
        Self
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 back => new Vector3(0f, 0f, -1f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    // Kept as Euler angles, in degrees.
    public struct Quaternion
    {
        /// <summary>
        /// This stub hands back exactly the angles last stored, so a spin of -150 stays -150. Unity
        /// rebuilds eulerAngles from the quaternion, within 0 to 360.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { eulerAngles = euler };
        }

        public override string ToString()
        {
            return eulerAngles.ToString();
        }
    }
}
