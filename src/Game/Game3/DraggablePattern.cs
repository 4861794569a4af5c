/*
 * A draggable pattern that tilts and scales itself toward a receiver's bounds while dragged over
 * it, and on drop stamps a clone onto that receiver's Game3PatternParent. Awake records the
 * starting transform and selects the broad collider. GetReceiver caches the nearest contacted
 * receiver until a drop or a cancel clears it. For originals, OnDragBegin shows a placeholder
 * sprite at the start spot, and OnDrop and OnCancelDrag hide it and snap the original back. Clones
 * are marked non-original and non-clickable, switch to the narrow collider and render only inside
 * sprite masks.
 */
using UnityEngine;

namespace Dalnoren.Game.Game3 {
    public class DraggablePattern : Pattern {
        public bool original = true;
        public Sprite spriteAfterPlacement;
        public float rotationScale = 1;
        public GameObject placedPatternPrefab;
        
        [SerializeField] protected Collider2D broadCollider;
        [SerializeField] protected Collider2D narrowCollider;
        /// <summary>
        /// This is the collider GetReceiver queries: the broad one for originals and the narrow one
        /// for placed clones.
        /// </summary>
        [SerializeField, HideInInspector] protected Collider2D currentCollider;

        public Game3PatternParent placedPatternParent;
        
        /// <summary>
        /// This buffer is shared by all instances, and at most 32 contacts are read per query; any
        /// further contacts are ignored.
        /// </summary>
        private static readonly Collider2D[] CachedContacts = new Collider2D[32];
        private Vector3 _initialPosition, _initialSize;
        private Quaternion _initialRotation;
        private Vector3 _initialScale;

        public bool applyRotation = false;
        public bool applyScale = false;
        
        private SpriteRenderer _spriteRenderer;
        private PatternReceiver _receiver;
        private GameObject _visualCopy;

        private void Awake() {
            _spriteRenderer = GetComponent<SpriteRenderer>();
            _initialScale = transform.localScale;
            _initialPosition = transform.position;
            _initialRotation = transform.rotation;
            _initialSize = narrowCollider.bounds.size;
            
            // Originals start on the broad collider, and OnDrop reverses this on its clones.
            narrowCollider.enabled = false;
            currentCollider = broadCollider;
        }

        protected PatternReceiver GetReceiver() {
            if (_receiver != null) {
                return _receiver;
            }

            // GetContacts writes the touching colliders into the buffer and returns how many it
            // wrote.
            int count = currentCollider.GetContacts(CachedContacts);
            float nearestDistance = float.PositiveInfinity;
            PatternReceiver receiver = null;
            
            for (int i = 0; i < count; i++) {
                Collider2D col = CachedContacts[i];
                
                // The receiver may sit on the contacted collider's object or on any of its
                // children.
                PatternReceiver r = col.GetComponentInChildren<PatternReceiver>();
                if (r == null) {
                    continue;
                }

                // The nearest receiver is chosen by distance between collider centres; with
                // centres 1 and 3 units away, the first one wins.
                float distance = Vector2.Distance(col.bounds.center, currentCollider.bounds.center);
                if (distance < nearestDistance) {
                    nearestDistance = distance;
                    receiver = r;
                }
            }
            // A null result is stored too, so the next call searches again; a receiver that was
            // found stays cached until _receiver is reset.
            return _receiver = receiver;
        }

        public override void OnDragUpdate(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition) {
            PatternReceiver receiver = GetReceiver();
            
            if (receiver == null) {
                base.OnDragUpdate(startPosition, startMousePosition, mousePosition);       
                return;
            }
            
            var parent = receiver.patternParent;
            var bounds = receiver.Bounds;
            var pos = transform.position;
            
            if (applyRotation) {
                // Progress runs from 0 at the left edge of the bounds to 1 at the right edge. For
                // example, with min.x 0, size 4 and x 1 it is 0.25, and with the default angles of
                // 5 LerpAngle(5, -5, 0.25) gives 2.5 degrees.
                float progress = Mathf.Clamp((pos.x - bounds.min.x) / bounds.size.x, 0, 1);
                float angle = Mathf.LerpAngle(parent.leftAngle, -parent.rightAngle, progress);
                // The tilt is applied about Z on top of the starting rotation rather than
                // accumulating across frames.
                transform.rotation = _initialRotation * Quaternion.AngleAxis(angle * rotationScale, Vector3.forward);
            }

            if (applyScale) {
                float x = receiver.Bounds.center.x;
                // X is pinned to the receiver's centre, and y follows the mouse with a fixed
                // offset.
                float y = mousePosition.y + 0.186f;
                // With bounds y from 0 to 4 and both drop offsets at 0.1, y is clamped to [-2.9,
                // 4.9]. Because progressY is clamped again below, the scale saturates outside the
                // bounds.
                y = Mathf.Clamp(y, bounds.min.y + parent.dropOffsetBottom - 3f, bounds.max.y - parent.dropOffsetTop + 1f);
                float progressY = Mathf.Clamp((y - bounds.min.y) / bounds.size.y, 0, 1);
                // With the defaults of 1 and 2 and a progressY of 0.5, the pattern is 1.5 times
                // its starting scale.
                float scale = Mathf.Lerp(parent.minSnapScale, parent.maxSnapScale, progressY);
                transform.localScale = _initialScale * scale;

                float offsetX = Mathf.Lerp(parent.snapScaleOffsetXBottom, parent.snapScaleOffsetXTop, progressY);
                transform.position = new Vector3(x + offsetX, y, pos.z);
            }

            else {
                // Without applyScale the base drag moves the pattern, and any rotation set above
                // still applies.
                base.OnDragUpdate(startPosition, startMousePosition, mousePosition);
            }
        }

        /// <summary>
        /// This relies on Awake having fetched _spriteRenderer; it tints the pattern and swaps in
        /// the post-placement sprite.
        /// </summary>
        public void ApplyColor(Color color) {
            _spriteRenderer.color = color;
            _spriteRenderer.sprite = spriteAfterPlacement;
        }

        /// <summary>
        /// Only originals get a placeholder. It is created once, reused on later drags and drawn
        /// one sorting order below so it stays behind the dragged pattern.
        /// </summary>
        public override void OnDragBegin(Vector2 mousePosition) {
            if (!original) {
                return;
            }
            
            if (_visualCopy == null) {
                _visualCopy = new GameObject("Copy of " + gameObject.name);
                
                var renderer = _visualCopy.AddComponent<SpriteRenderer>();
                renderer.sprite = _spriteRenderer.sprite;
                renderer.sortingOrder = _spriteRenderer.sortingOrder - 1;
                var currentTransform = transform;
                _visualCopy.transform.position = _initialPosition;
                _visualCopy.transform.rotation = _initialRotation;
                _visualCopy.transform.localScale = _initialScale;
                // Assigning the parent keeps the world position already set, so the placeholder
                // stays at the start spot.
                _visualCopy.transform.parent = currentTransform.parent;
            }
            
            _visualCopy.SetActive(true);
        }

        public override void OnCancelDrag(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition) {
            this.transform.localScale = _initialScale;
            this.transform.rotation = _initialRotation;
            this.transform.position = _initialPosition;

            // Like a drop, a cancel clears the cached receiver and hides the placeholder.
            if (original) {
                _receiver = null;
                // This assumes OnDragBegin has already created the placeholder.
                _visualCopy.SetActive(false);
            }
        }

        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition) {
            PatternReceiver receiver = GetReceiver();
            
            if (receiver != null && original) {
                // Instantiate also runs Awake on the clone, which records the drop spot as its
                // start and re-enables the broad collider. The lines below undo both changes.
                GameObject obj = Instantiate(gameObject);
                var drag = obj.GetComponent<DraggablePattern>();
                // The clone inherits the receiver this drag resolved, so it does not query
                // contacts again.
                drag._receiver = _receiver;
                drag.broadCollider.enabled = false;
                drag.narrowCollider.enabled = true;
                drag.currentCollider = drag.narrowCollider;
                drag.clickable = false;
                drag.original = false;
                drag._spriteRenderer.maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
                
                // The clone's reset values point to the original's start rather than to where
                // Awake recorded them.
                drag._initialPosition = _initialPosition;
                drag._initialScale = _initialScale;
                drag._initialRotation = _initialRotation;
                
                var objTransform = obj.transform;
                var transformObj = transform;
                objTransform.position = transformObj.position;
                objTransform.localScale = transformObj.localScale;
                objTransform.rotation = transformObj.rotation;
                // The pattern parent takes ownership, re-parents the clone and assigns its depth.
                receiver.patternParent.Add(obj);

                // Passing true lets the search find the button while it is still inactive.
                FindObjectOfType<PotIsReadyButton>(true).gameObject.SetActive(true);
            }

            // The original always snaps back and hides its placeholder, whether or not a clone was
            // placed.
            if (original) {
                _receiver = null;
                var t = transform;
                t.position = _initialPosition;
                t.localScale = _initialScale;
                t.rotation = _initialRotation;
                _visualCopy.SetActive(false);
            }
        }
    }
}
