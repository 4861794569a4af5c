// A plain stand-in for Unity (see README.md): 2D colliders and point and overlap queries, computed
// at the moment of the call from the enabled colliders on active objects. No simulation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        [SerializeField] private Vector2 m_Offset;
        public Vector2 offset { get => m_Offset; set => m_Offset = value; }

        internal abstract Vector2[] LocalShape { get; }

        internal bool Live => isActiveAndEnabled;

        /// <summary>The shape in world space: its points placed by the transform chain.</summary>
        internal Vector2[] WorldShape => LocalShape.Select(p => (Vector2)transform.TransformPoint(p + m_Offset)).ToArray();

        public Bounds bounds
        {
            get
            {
                if (!Live) return new Bounds();
                var shape = WorldShape;
                float minX = shape.Min(p => p.x), maxX = shape.Max(p => p.x), minY = shape.Min(p => p.y), maxY = shape.Max(p => p.y);
                return new Bounds(new Vector3((minX + maxX) / 2, (minY + maxY) / 2, transform.position.z), new Vector3(maxX - minX, maxY - minY, 0));
            }
        }

        public bool OverlapPoint(Vector2 point) => Live && Geometry.Contains(WorldShape, point);

        internal bool Overlaps(Collider2D other) => Geometry.Intersect(WorldShape, other.WorldShape);

        IEnumerable<Collider2D> Overlapping() =>
            Live ? Physics2D.All().Where(c => !ReferenceEquals(c, this) && Overlaps(c)) : Enumerable.Empty<Collider2D>();

        /// <summary>The other colliders that overlap this one, as many as the array holds.</summary>
        public int GetContacts(Collider2D[] colliders)
        {
            // Contacts here are plain geometric overlaps at the moment of the call; Unity reports
            // the contacts found by the last physics step, which needs a Rigidbody2D on at least
            // one side.
            int count = 0;
            foreach (var c in Overlapping())
            {
                if (count == colliders.Length) break;
                colliders[count++] = c;
            }
            return count;
        }

        /// <summary>
        /// The contact filter is not used, so every overlapping collider is returned; Unity applies
        /// the filter's layer, depth and trigger settings.
        /// </summary>
        public int OverlapCollider(ContactFilter2D contactFilter, List<Collider2D> results)
        {
            results.Clear();
            results.AddRange(Overlapping());
            return results.Count;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField] private Vector2 m_Size = Vector2.one;
        public Vector2 size { get => m_Size; set => m_Size = value; }

        internal override Vector2[] LocalShape => new[]
        {
            new Vector2(-m_Size.x / 2, -m_Size.y / 2), new Vector2(m_Size.x / 2, -m_Size.y / 2),
            new Vector2(m_Size.x / 2, m_Size.y / 2), new Vector2(-m_Size.x / 2, m_Size.y / 2),
        };
    }

    public class PolygonCollider2D : Collider2D
    {
        [SerializeField] private Vector2[] m_Points =
            { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        public Vector2[] points { get => (Vector2[])m_Points.Clone(); set => m_Points = (Vector2[])value.Clone(); }

        internal override Vector2[] LocalShape => m_Points;
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public struct ColliderDistance2D
    {
        public float distance { get; internal set; }
    }

    public class Rigidbody2D : Component
    {
        [SerializeField] private RigidbodyType2D m_BodyType;
        public RigidbodyType2D bodyType { get => m_BodyType; set => m_BodyType = value; }

        /// <summary>The gap between this body's colliders and the given one; 0 when they touch.</summary>
        public ColliderDistance2D Distance(Collider2D collider)
        {
            var other = collider.WorldShape;
            // A collider that overlaps gives 0 here, while Unity reports a negative distance that
            // measures how deep the overlap is.
            var gap = GetComponentsInChildren<Collider2D>()
                .Select(own => own.Overlaps(collider) ? 0f : Geometry.Gap(own.WorldShape, other))
                .DefaultIfEmpty(float.PositiveInfinity).Min();
            return new ColliderDistance2D { distance = gap };
        }
    }

    public struct ContactFilter2D
    {
        /// <summary>A filter that lets every collider through (the only kind the scripts use).</summary>
        public ContactFilter2D NoFilter() => this;
    }

    public struct RaycastHit2D
    {
        internal RaycastHit2D(Collider2D collider) { this.collider = collider; }
        public Collider2D collider { get; }
    }

    public static class Physics2D
    {
        internal static IEnumerable<Collider2D> All() =>
            Engine.components.OfType<Collider2D>().Where(c => c.Live).ToList();

        /// <summary>
        /// With a zero direction (a camera looking along z) this is a point query: the colliders
        /// containing the point, nearest the camera (lowest z) first.
        /// </summary>
        static List<RaycastHit2D> Cast(Vector2 origin, Vector2 direction)
        {
            if (direction.x != 0 || direction.y != 0)
                throw new NotSupportedException("Only zero-direction (point) casts are modelled.");
            return All().Where(c => c.OverlapPoint(origin)).OrderBy(c => c.transform.position.z)
                .Select(c => new RaycastHit2D(c)).ToList();
        }

        /// <summary>
        /// The contact filter and the distance are not used here; Unity limits the hits by both.
        /// </summary>
        public static int Raycast(Vector2 origin, Vector2 direction, ContactFilter2D contactFilter, List<RaycastHit2D> results, float distance = Mathf.Infinity)
        {
            results.Clear();
            results.AddRange(Cast(origin, direction));
            return results.Count;
        }

        /// <summary>
        /// The distance is ignored here; Unity stops the cast at that distance.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity) =>
            Cast(origin, direction).ToArray();
    }

    internal static class Geometry
    {
        /// <summary>Point in polygon by ray crossing; points on an edge count as inside.</summary>
        internal static bool Contains(Vector2[] poly, Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
            {
                Vector2 a = poly[i], b = poly[j];
                if (SegmentDistance(p, a, b) < 1e-5f) return true;
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
                    inside = !inside;
            }
            return inside;
        }

        internal static bool Intersect(Vector2[] a, Vector2[] b)
        {
            if (a.Any(p => Contains(b, p)) || b.Any(p => Contains(a, p))) return true;
            for (int i = 0; i < a.Length; i++)
                for (int j = 0; j < b.Length; j++)
                    if (SegmentsCross(a[i], a[(i + 1) % a.Length], b[j], b[(j + 1) % b.Length])) return true;
            return false;
        }

        internal static float Gap(Vector2[] a, Vector2[] b)
        {
            float best = float.PositiveInfinity;
            for (int i = 0; i < a.Length; i++)
                for (int j = 0; j < b.Length; j++)
                {
                    best = Math.Min(best, SegmentDistance(a[i], b[j], b[(j + 1) % b.Length]));
                    best = Math.Min(best, SegmentDistance(b[j], a[i], a[(i + 1) % a.Length]));
                }
            return best;
        }

        static float Cross(Vector2 o, Vector2 a, Vector2 b) => (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);

        static bool SegmentsCross(Vector2 p1, Vector2 p2, Vector2 q1, Vector2 q2) =>
            Cross(p1, p2, q1) * Cross(p1, p2, q2) < 0 && Cross(q1, q2, p1) * Cross(q1, q2, p2) < 0;

        static float SegmentDistance(Vector2 p, Vector2 a, Vector2 b)
        {
            var ab = b - a;
            var lengthSquared = ab.x * ab.x + ab.y * ab.y;
            var t = lengthSquared == 0 ? 0 : Mathf.Clamp(((p.x - a.x) * ab.x + (p.y - a.y) * ab.y) / lengthSquared, 0, 1);
            return Vector2.Distance(p, a + ab * t);
        }
    }
}
