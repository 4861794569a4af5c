// A plain stand-in for Unity (see README.md): Transform and RectTransform, a local pose over a
// parent chain (translation, rotation, scale), with children in sibling order.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The parent setter keeps the world pose, and a zero in the new parent's lossy scale gives an
    /// infinite or NaN local scale.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

        public Vector3 position
        {
            get => m_Parent is null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition);
            set => m_LocalPosition = m_Parent is null ? value : m_Parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => m_Parent is null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation;
            set => m_LocalRotation = m_Parent is null ? value : Quaternion.Inverse(m_Parent.rotation) * value;
        }

        /// <summary>
        /// This multiplies local scales component-wise up the chain and ignores rotation. Unity's
        /// public lossyScale is taken from the world matrix, so the two differ under a rotated
        /// parent with non-uniform scale.
        /// </summary>
        internal Vector3 lossyScale => m_Parent is null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

        /// <summary>Setting the parent keeps the world pose, as in Unity.</summary>
        public Transform parent
        {
            get => m_Parent;
            set
            {
                if (ReferenceEquals(value, m_Parent)) return;
                var worldPosition = position;
                var worldRotation = rotation;
                var worldScale = lossyScale;
                bool before = gameObject.activeInHierarchy;
                SetParentRaw(value);
                position = worldPosition;
                rotation = worldRotation;
                m_LocalScale = Vector3.Divide(worldScale, value is null ? Vector3.one : value.lossyScale);
                Engine.ActiveChanged(gameObject, before);
            }
        }

        internal void SetParentRaw(Transform value)
        {
            m_Parent?.m_Children.Remove(this);
            m_Parent = value;
            value?.m_Children.Add(this);
        }

        public int childCount => m_Children.Count;

        public Transform GetChild(int index) => m_Children[index];

        public Vector3 TransformPoint(Vector3 point)
        {
            var local = m_LocalRotation * Vector3.Scale(m_LocalScale, point) + m_LocalPosition;
            return m_Parent is null ? local : m_Parent.TransformPoint(local);
        }

        /// <summary>
        /// This is internal here but public in Unity. It applies the inverse of TransformPoint,
        /// working from the root down.
        /// </summary>
        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            var inParent = m_Parent is null ? point : m_Parent.InverseTransformPoint(point);
            return Vector3.Divide(Quaternion.Inverse(m_LocalRotation) * (inParent - m_LocalPosition), m_LocalScale);
        }

        public IEnumerator GetEnumerator() => m_Children.ToArray().GetEnumerator();
    }

    public class RectTransform : Transform { }
}
