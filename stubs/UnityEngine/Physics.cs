// Stand-in for the Unity engine: bodies and contacts. No motion is simulated; a position changes only
// when a script or the example sets it.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool isKinematic { get; set; }

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            Vector3 force = new Vector3(x, y, z);
            velocity += mode == ForceMode.Impulse ? force * (1f / mass) : force;
        }

        // A torque over one fixed step, on a unit inertia; the body is never turned, so local is world.
        public void AddRelativeTorque(Vector3 torque)
        {
            angularVelocity += torque * Time.fixedDeltaTime;
        }
    }

    public enum ForceMode
    {
        Impulse,
        VelocityChange
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }
}
