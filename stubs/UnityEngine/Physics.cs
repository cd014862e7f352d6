// Stand-in for the Unity engine: bodies, colliders, joints and contacts as plain values. No physics
// is simulated: the host part makes objects touch through Host.Touch.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float gravityScale = 1f;
    }

    public class Rigidbody : Component
    {
        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public PhysicsMaterial2D sharedMaterial;
    }

    public class PhysicsMaterial2D : Object
    {
        public float bounciness;
    }

    public struct JointMotor2D
    {
        public float motorSpeed;
    }

    public class HingeJoint2D : Behaviour
    {
        public JointMotor2D motor;
        public bool useMotor;
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
    }
}
