/*
 * A click-to-pick-up paint brush. A click starts painting mode. Update then makes the brush follow
 * the mouse in world space and, while the left button is held, colors every PaintablePattern under
 * the brush with ClickablePaint.SelectedColor. Cancel ends painting and puts the brush back at its
 * start position and rotation. It runs on a right click or whenever the InputController reports a
 * drag target. The system cursor is hidden while painting except over UI, and is shown again on
 * disable and destroy.
 */
using System.Collections.Generic;
using Dalnoren.Extensions;
using Dalnoren.Game;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalnoren
{
    public class ClickableBrushNew : Clickable
    {
        private bool _isPainting;
        private Vector3 _startPosition;
        private Quaternion _initialRotation;
        private InputController _cachedController;
        private readonly List<RaycastHit2D> _raycastHits = new();

        private void Awake()
        {
            var t = transform;
            _initialRotation = t.rotation;
            _startPosition = t.position;
        }

        /// <summary>
        /// Blocks a second click while painting. ClickableCancelBrush reads the inverse of this to
        /// decide when its own click is enabled, and DraggablePatternNew reads it to allow dragging
        /// copies.
        /// </summary>
        public override bool EnableClick => !_isPainting;

        public override void OnClick(Vector2 mousePosition)
        {
            _isPainting = true;
            Cursor.visible = false;
            transform.rotation = Quaternion.identity;
        }

        public void OnDestroy()
        {
            Cursor.visible = true;
            _isPainting = false;
        }

        public void OnDisable()
        {
            Cursor.visible = true;
            _isPainting = false;
        }

        private InputController Controller
        {
            get
            {
                return _cachedController == null ? _cachedController = FindObjectOfType<InputController>() : _cachedController;
            }
        }

        void Update()
        {
            if (!_isPainting)
                return;

            // A drag in progress takes priority, so painting is cancelled and the brush returns
            // home.
            if (Controller.HasDragTarget)
            {
                Cancel();
                return;
            }
            
            // The OS cursor is shown only while the pointer is over a UI element, and hidden
            // otherwise.
            Cursor.visible = EventSystem.current.IsPointerOverGameObject();
            
            if (Input.GetMouseButtonDown(1))
            {
                Cancel();
                return;
            }
            
            var cam = Camera.main;

            if (cam == null)
                return;
            
            transform.position = cam.ScreenToWorldPoint(Input.mousePosition).xy();

            if (Input.GetMouseButton(0))
            {
                var filter2D = new ContactFilter2D().NoFilter();
                // A zero-direction ray works as a point query at the brush position. NoFilter
                // includes every layer, and the reused _raycastHits list avoids a new array each
                // frame.
                Physics2D.Raycast(transform.position.xy(), Vector2.zero, filter2D, _raycastHits, Mathf.Infinity);

                foreach (RaycastHit2D hit in _raycastHits)
                {
                    if (hit.collider != null && hit.collider.TryGetComponent(out PaintablePattern paintablePattern))
                    {
                        paintablePattern.ApplyColor(ClickablePaint.SelectedColor);
                    }
                }
            }
        }

        public void Cancel()
        {
            Cursor.visible = true;
            _isPainting = false;
            var t = transform;
            t.position = _startPosition;
            t.rotation = _initialRotation;
        }
    }
}
