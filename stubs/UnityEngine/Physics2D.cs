// Stand-in for UnityEngine (Unity engine API): Collider2D, BoxCollider2D and Rigidbody2D, plain holders (no physics runs).
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        public bool isTrigger;
        internal virtual Vector2 Extent => Vector2.zero;

        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.TransformPoint(offset), new Vector3(Extent.x * s.x, Extent.y * s.y, 0f));
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 Extent => size;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }
}
