/*
 * A pattern piece dragged from a palette onto PatternReceivers. The first drag of an original
 * leaves a clone in its place and turns this object into a placed copy. Each drag update finds a
 * receiver and remembers it, switches to the sprite and collider variant the receiver asks for,
 * and masks the pattern to it. It then rotates and scales the piece, or snaps it, to fit. Dropping
 * onto no receiver destroys the piece. Dropping onto one keeps it masked there and shows the
 * PotIsReadyButton.
 */
using System.Collections.Generic;
using Dalnoren.Extensions;
using Dalnoren.Game;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalnoren
{
    public class DraggablePatternNew : Draggable
    {
        private SpriteRenderer _spriteRenderer;
        
        [SerializeField] private ClickableBrushNew brushObject;
        [SerializeField] private PaintablePattern pattern;
        [SerializeField] private PolygonCollider2D mainCollider;
        
        [SerializeField] private PolygonCollider2D alternateCollider;
        [SerializeField] private PaintablePattern alternatePattern;
        
        [SerializeField] private bool applyRotation;
        [SerializeField] private bool applySnap;
        [SerializeField] private float rotationScale = 1f;

        /// <summary>
        /// Originals can always be dragged; copies only while the linked brush is not in painting
        /// mode.
        /// </summary>
        public override bool EnableDrag => isOriginal || brushObject.EnableClick;

        private PaintablePattern _currentPattern;
        
        private PolygonCollider2D _currentCollider;
        
        private Vector3 _initialPosition;
        private Quaternion _initialRotation;
        private Vector3 _initialScale;
        private Vector3 _initialSize;

        public float mouseOffsetY;
        public float alternateMouseOffsetY;
        private float _currentMouseOffsetY;

        /// <summary>
        /// Cleared on the object that starts its first drag. The clone made in OnDragBegin is
        /// instantiated while this is still true, so the clone becomes the new original.
        /// </summary>
        [SerializeField]
        public bool isOriginal = true;

        /// <summary>
        /// The receiver from the most recent update that found one. It is reused when no receiver
        /// is found, so once a piece has fitted a receiver it keeps fitting to it during drags.
        /// </summary>
        private Game.PatternReceiver _lastReceiver;

        /// <summary>
        /// Records the authored transform. If no PaintablePattern or PolygonCollider2D is assigned,
        /// it falls back to the first one among the children, inactive ones included. Both pattern
        /// variants start hidden until a variant is chosen, or until OnDragBegin on an original
        /// activates the current one.
        /// </summary>
        void Awake()
        {
            _spriteRenderer = GetComponent<SpriteRenderer>();
            var t = transform;
            _initialScale = t.localScale;
            _initialPosition = t.position;
            _initialRotation = t.rotation;
            
            if (pattern == null)
            {
                pattern = GetComponentInChildren<PaintablePattern>(true);
            }

            if (mainCollider == null)
            {
                mainCollider = GetComponentInChildren<PolygonCollider2D>(true);
            }

            _currentCollider = mainCollider;
            _initialSize = _currentCollider.bounds.size;
            
            pattern.gameObject.SetActive(false);

            if (alternatePattern != null)
            {
                alternatePattern.gameObject.SetActive(false);   
            }

            _currentPattern = pattern;
        }

        /// <summary>
        /// Activates the main pattern and collider, switches to the main mouse offset and turns off
        /// the alternate pair if present. It runs on every update where the alternate sprite is not
        /// used.
        /// </summary>
        void UseMainVariant()
        {
            pattern.gameObject.SetActive(true);
            mainCollider.enabled = true;
            _currentMouseOffsetY = mouseOffsetY;
            _currentPattern = pattern;
            _currentCollider = mainCollider;
            
            if (alternateCollider != null)
            {
                alternateCollider.enabled = false;
            }
            
            if (alternatePattern != null)
            {
                alternatePattern.gameObject.SetActive(false);
            }
        }

        void UseAlternateVariant()
        {
            // Without both alternate parts, this returns without changing anything and the current
            // variant stays in place.
            if (alternatePattern == null || alternateCollider == null)
                return;
            
            alternatePattern.gameObject.SetActive(true);
            pattern.gameObject.SetActive(false);
            _currentMouseOffsetY = alternateMouseOffsetY;
            _currentPattern = alternatePattern;
            mainCollider.enabled = false;
            _currentCollider = alternateCollider;
            alternateCollider.enabled = true;
        }

        public override void OnDragBegin(Vector2 mousePosition)
        {
            if (isOriginal)
            {
                // The clone keeps the same parent and local transform, so it takes this piece's
                // place in the palette while this instance becomes the dragged piece. The name is
                // copied so the clone's name matches this one exactly.
                var newObj = Instantiate(gameObject, transform.parent);
                newObj.name = name;
                
                isOriginal = false;
                _currentPattern.gameObject.SetActive(true);
            }
            
            base.OnDragBegin(mousePosition);
        }

        /// <summary>
        /// The receiver is looked up again here instead of using _lastReceiver. So a drop with the
        /// mouse and the collider away from every receiver destroys the piece, even if it fitted
        /// one earlier. base.OnDrop is not called.
        /// </summary>
        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
            var receiver = GetReceiver();
            
            if (receiver == null)
            {
                Destroy(gameObject);
                return;
            }

            _currentPattern.EnableMask(receiver);
            // The true argument lets FindObjectOfType return the button even while it is inactive.
            FindObjectOfType<PotIsReadyButton>(true).gameObject.SetActive(true);
        }

        /// <summary>
        /// Returns the first hit that carries a PatternReceiver, or null if there is no main camera
        /// or no such hit. The camera ray's origin and direction are passed as 2D vectors, so only
        /// their x and y parts are used.
        /// </summary>
        private PatternReceiver GetReceiverMouse()
        {
            var cam = Camera.main;
            
            if (cam == null)
                return null;
            
            var screen = Input.mousePosition;
            var ray = cam.ScreenPointToRay(screen);
            
            var filter2D = new ContactFilter2D().NoFilter();
            Physics2D.Raycast(ray.origin, ray.direction, filter2D, _raycastHits, Mathf.Infinity);

            foreach (RaycastHit2D hit in _raycastHits)
            {
                if (hit.collider != null && hit.collider.TryGetComponent<Game.PatternReceiver>(out var receiver))
                {
                    return receiver;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Prefers the receiver under the mouse. Otherwise it checks every collider overlapping the
        /// active collider and picks the PatternReceiver whose bounds center is nearest to that
        /// collider's center. For example, receivers centered 0.4 and 1.2 units away give the 0.4
        /// one. It returns null when neither lookup finds a receiver.
        /// </summary>
        private Game.PatternReceiver GetReceiver()
        {
            var receiver = GetReceiverMouse();

            if (receiver != null)
                return receiver;
            
            var filter2D = new ContactFilter2D().NoFilter();
            // CachedColliders is static, so every instance shares it; count tells how many entries
            // this call filled.
            var count = _currentCollider.OverlapCollider(filter2D, CachedColliders);
            var minDist = Mathf.Infinity;
            
            for (int i = 0; i < count; i++)
            {
                var dropArea = CachedColliders[i];
                
                if (!dropArea.TryGetComponent(out Game.PatternReceiver collider))
                    continue;

                var dist = Vector2.Distance(dropArea.bounds.center, _currentCollider.bounds.center);
                
                if (dist < minDist)
                {
                    minDist = dist;
                    receiver = collider;
                }
            }

            return receiver;
        }

        public void ApplyColor(Color color)
        {
            _spriteRenderer.color = color;
        }

        /// <summary>
        /// Maps pos.y to 0 at the receiver's bounds center and 1 at its sibling's, clamped to that
        /// range. Example: centers at y=2 and y=6 with pos.y=3 give (3-2)/(6-2) = 0.25.
        /// </summary>
        float GetLerpBetweenReceivers(Game.PatternReceiver receiver, Vector3 pos)
        {
            var ownerY = receiver.Bounds.center.y;
            var otherY = receiver.sibling.Bounds.center.y;
            return Mathf.Clamp((pos.y - ownerY) / (otherY - ownerY), 0f, 1f);
        }

        /// <summary>
        /// _raycastHits belongs to each instance; it is reused by each mouse raycast to avoid
        /// allocating.
        /// </summary>
        private readonly List<RaycastHit2D> _raycastHits = new();
        private static readonly List<Collider2D> CachedColliders = new();
        
        public override void OnDragUpdate(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
            var receiver = GetReceiver();
            var t = transform;

            if (receiver == null && _lastReceiver != null)
            {
                receiver = _lastReceiver;
            }

            // Reached only while this piece has never found a receiver. It restores the authored
            // rotation and scale, removes the mask and lets Draggable move the piece.
            if (receiver == null)
            {                                                       
                t.rotation = _initialRotation;
                t.localScale = _initialScale;
                _currentPattern.DisableMask();
                base.OnDragUpdate(startPosition, startMousePosition, mousePosition);
                return;
            }

            // A receiver that asks for the alternate sprite gets it only if this piece has one;
            // otherwise the main variant is applied again.
            if (receiver.useAlternateSprite && alternatePattern != null)
            {
                UseAlternateVariant();
            }
            else
            {
                UseMainVariant();
            }
            
            
            _lastReceiver = receiver;
            
            _currentPattern.EnableMask(receiver);

            var pos = t.position;
            
            if (applyRotation)
            {
                if (receiver.sibling == null)
                {
                    // With a single receiver, its rotation at pos, scaled by rotationScale, is
                    // applied on top of the authored rotation.
                    t.rotation = _initialRotation * receiver.GetRotation(pos, rotationScale);
                }
                else
                {
                    // With a sibling, the rotations of both receivers, at scale 1 with
                    // rotationScale ignored, are blended by how far pos lies vertically between
                    // their centers.
                    var rot1 = _initialRotation * receiver.GetRotation(pos, 1.0f);
                    var rot2 = _initialRotation * receiver.sibling.GetRotation(pos, 1.0f);
                    var alpha = GetLerpBetweenReceivers(receiver, pos);
                    t.rotation = Quaternion.Lerp(rot1, rot2, alpha);
                }
            }

            // Snap mode keeps x from the current position and takes y from the mouse plus the
            // variant's offset. The receiver then returns the final position and scale, and y is
            // stretched by a further 10%. Both returns skip base.OnDragUpdate, so Draggable's own
            // movement does not run.
            if (applySnap)
            {
                var cam = Camera.main;
                if (cam == null)
                    return;
                
                var mousePos = Input.mousePosition;
                var mouseWorldPos = cam.ScreenToWorldPoint(mousePos).xy();
                pos.y = mouseWorldPos.y + _currentMouseOffsetY;

                var (outputPos, scale) = receiver.GetSnapPositionScale(pos);
                
                t.localScale = new Vector3(_initialScale.x * scale, _initialScale.y * scale * 1.1f, 1);
                t.position = outputPos;
                return;
            }
            else
            {
                // Free mode sets the scale to the receiver's globalScale times GetScale(pos) times
                // the authored scale. When a sibling exists, it blends toward the sibling's
                // equivalent, and base.OnDragUpdate then moves the piece.
                var globalScale = receiver.globalScale;

                if (receiver.sibling == null)
                {
                    t.localScale = globalScale * receiver.GetScale(pos) * _initialScale;
                }
                else
                {
                    var alpha = GetLerpBetweenReceivers(receiver, pos);
                    var scale1 = globalScale * receiver.GetScale(pos) * _initialScale;
                    var other = receiver.sibling;
                    var scale2 = other.globalScale * other.GetScale(pos) * _initialScale;
                    t.localScale = Vector3.Lerp(scale1, scale2, alpha);
                }
            }
            
            base.OnDragUpdate(startPosition, startMousePosition, mousePosition);
        }
    }
}
