// A plain stand-in for the Unity engine: colliders, the 2D ray cast, the rigid body and the camera.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Component
    {
        /// <summary>The box around the object's position that ray casts hit.</summary>
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector2 point) =>
            Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
    }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject) => this.gameObject = gameObject;
        public GameObject gameObject { get; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform => collider?.transform;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        // Only the point where the ray starts is tested: the scripts cast with no direction.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) => new RaycastHit2D
        {
            collider = Host.Live().SelectMany(o => o.components).OfType<Collider2D>().FirstOrDefault(c => c.Holds(origin)),
        };
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
        // A plain camera: screen and world points are the same.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
