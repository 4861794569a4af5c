/*
 * A drag-to-paint brush. While it is dragged, it follows the pointer and colors each
 * PaintablePattern under its position with ClickablePaint.SelectedColor. On drop or cancel it
 * returns to the start position and its original rotation. Rotation is set to identity during the
 * drag. The system cursor is hidden while dragging except over UI, and is shown again on drop,
 * cancel, disable and destroy.
 */
using Dalnoren.Extensions;
using Dalnoren.Game;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalnoren
{
    public class DraggableBrushNew : Draggable
    {
        private Quaternion _initialRotation;

        void Awake()
        {
            _initialRotation = transform.rotation;
        }

        public override void OnDragBegin(Vector2 mousePosition)
        {
            transform.rotation = Quaternion.identity;
            Cursor.visible = false;
            UpdatePosition(mousePosition);
        }

        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
            Transform t = transform;
            t.rotation = _initialRotation;
            t.position = startPosition;
            Cursor.visible = true;
            base.OnDrop(startPosition, mousePosition);
        }

        void UpdatePosition(Vector2 mousePosition)
        {
            // While any touch is active, the brush is placed 3 world units to the left of the
            // touch point instead of on it. Mouse input uses the point itself.
            if (Input.touchCount > 0)
            {
                transform.position = mousePosition - new Vector2(3, 0);
            }
            else
            {
                transform.position = mousePosition;
            }

            Cursor.visible = EventSystem.current.IsPointerOverGameObject();
        }

        public override void OnDragUpdate(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
            UpdatePosition(mousePosition);
            // A zero-direction RaycastAll with distance 1 returns every collider at the brush
            // position. Every matching pattern is colored, not only the first one.
            RaycastHit2D[] hits = Physics2D.RaycastAll(transform.position.xy(), Vector2.zero, 1.0f);

            foreach (RaycastHit2D hit in hits)
            {
                var collider = hit.collider;

                if (collider == null)
                    continue;

                var pattern = collider.gameObject.GetComponent<PaintablePattern>();

                if (pattern == null)
                    continue;
                
                pattern.ApplyColor(ClickablePaint.SelectedColor);
            }
        }

        void OnDisable()
        {
            Cursor.visible = true;
        }

        void OnDestroy()
        {
            Cursor.visible = true;
        }

        public override void OnCancelDrag(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
            Transform t = transform;
            t.rotation = _initialRotation;
            t.position = startPosition;   
            Cursor.visible = true;
            base.OnCancelDrag(startPosition, startMousePosition, mousePosition);
        }
    }
}
