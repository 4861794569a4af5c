/*
 * Maps a world position inside the collider bounds to a pattern rotation, snap point and scale. It
 * scales x or y to 0..1 and interpolates settings held on patternParent. Bounds are read once in
 * Awake, so later collider moves don't change the mapping.
 */
using UnityEngine;

namespace Dalnoren.Game
{
    public class PatternReceiver : MonoBehaviour
    {
        [SerializeField] private float degreesScale = 1f;
        public float globalScale = 1f;
        public Game3.Game3PatternParent patternParent;

        private Bounds _bounds;
        public Bounds Bounds => _bounds;

        public int maskSortOrder;

        public bool useAlternateSprite;

        public PatternReceiver sibling;

        private void Awake()
        {
            _bounds = GetComponent<Collider2D>().bounds;
        }

        public Quaternion GetRotation(Vector3 worldPosition, float rotationScale = 1)
        {
            var bounds = Bounds;
            var parent = patternParent;

            // lerp rotation values
            var progress = Mathf.Clamp((worldPosition.x - bounds.min.x) / bounds.size.x, 0, 1);
            var eulerZ = Mathf.LerpAngle(parent.leftAngle, -parent.rightAngle, progress) * degreesScale * rotationScale;
            return Quaternion.AngleAxis(eulerZ, Vector3.forward);
        }

        public (Vector3 newPos, float newScale) GetSnapPositionScale(Vector3 pos)
        {
            var parent = patternParent;
            var x = Bounds.center.x;
            // Height picks the scale: halfway up gives the midpoint of minSnapScale and
            // maxSnapScale.
            var interpolation = Mathf.Clamp((pos.y - Bounds.min.y) / Bounds.size.y, 0, 1);
            var scale = Mathf.Lerp(parent.minSnapScale, parent.maxSnapScale, interpolation);
            var xoffset = Mathf.Lerp(parent.snapScaleOffsetXBottom, parent.snapScaleOffsetXTop, interpolation);
            // x snaps to the bounds centre plus an offset that also depends on height; y is kept.
            pos.x = x + xoffset;
            return (pos, scale);
        }

        public float GetScale(Vector3 pos)
        {
            var parent = patternParent;
            var interpolation = Mathf.Clamp((pos.y - Bounds.min.y) / Bounds.size.y, 0, 1);
            var scale = Mathf.Lerp(parent.scaleBottom, parent.scaleTop, interpolation);
            return scale;
        }
    }
}
