// Stand-in for Unity's 2D physics queries, camera and touch input as ClickManager uses them:
// colliders, Physics2D.Raycast as a point query, Camera, Input, Touch, TouchPhase and KeyCode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        internal abstract bool Holds(Vector2 point);
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField] private Vector2 m_Size = new Vector2(1f, 1f);

        public Vector2 size { get { return m_Size; } set { m_Size = value; } }

        internal override bool Holds(Vector2 point)
        {
            Vector3 c = transform.position;
            return Math.Abs(point.x - c.x) <= m_Size.x / 2f && Math.Abs(point.y - c.y) <= m_Size.y / 2f;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        [SerializeField] private float m_Radius = 0.5f;

        public float radius { get { return m_Radius; } set { m_Radius = value; } }

        internal override bool Holds(Vector2 point)
        {
            Vector3 c = transform.position;
            float dx = point.x - c.x, dy = point.y - c.y;
            return dx * dx + dy * dy <= m_Radius * m_Radius;
        }
    }

    public struct RaycastHit2D
    {
        private readonly Collider2D hit;

        internal RaycastHit2D(Collider2D hit) { this.hit = hit; }

        public Collider2D collider { get { return hit; } }

        public Transform transform { get { return hit == null ? null : hit.transform; } }

        public static implicit operator bool(RaycastHit2D h) { return h.hit != null; }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        /// <summary>
        /// A point query at origin (direction and distance are not used): the first enabled collider,
        /// in scene creation order, on an active scene object in the layer mask whose rect holds the point.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity,
                                          int layerMask = DefaultRaycastLayers)
        {
            foreach (GameObject g in EngineLoop.objects)
            {
                if ((layerMask & (1 << g.layer)) == 0 || !g.Live) continue;
                foreach (Component c in g.components)
                    if (c is Collider2D col && col.enabled && col.Holds(origin)) return new RaycastHit2D(col);
            }
            return new RaycastHit2D(null);
        }
    }

    public class Camera : Behaviour
    {
        [SerializeField] private float m_Aspect = 9f / 16f;

        public float aspect { get { return m_Aspect; } set { m_Aspect = value; } }

        /// <summary>The first enabled camera on an active scene object.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject g in EngineLoop.objects)
                {
                    if (!g.Live) continue;
                    Camera cam = g.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        /// <summary>One screen pixel is one world unit.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public TouchPhase phase { get; set; }

        public Vector2 position { get; set; }
    }

    public static class Input
    {
        private static bool touching;
        private static Touch touch;
        private static Vector3 mouse;
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static int touchCount { get { return touching ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            if (!touching || index != 0) throw new ArgumentException("Index out of bounds.");
            return touch;
        }

        /// <summary>Follows touch 0.</summary>
        public static Vector3 mousePosition { get { return mouse; } }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        /// <summary>Host: touch 0 for the next frame only.</summary>
        public static void SetTouch(TouchPhase phase, Vector2 position)
        {
            touch = new Touch { phase = phase, position = position };
            touching = true;
            mouse = position;
        }

        /// <summary>Host: GetKeyDown(key) is true during the next frame only.</summary>
        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static bool Pending { get { return touching || keysDown.Count > 0; } }

        internal static void EndFrame()
        {
            touching = false;
            keysDown.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            mouse = new Vector3(0f, 0f, 0f);
        }
    }
}
