/*
 * A brush that, while dragged, recolours every non-original DraggablePattern under its position
 * with ClickablePaint.SelectedColor. It returns to its start point when dropped.
 */
using Dalnoren.Extensions;
using Dalnoren.Game.Game3;
using UnityEngine;

namespace Dalnoren.Game
{
    public class DraggableBrush : Draggable
    {
        public override void OnDragBegin(Vector2 mousePosition)
        {
            base.OnDragBegin(mousePosition);
        }

        public override void OnDragUpdate(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
            base.OnDragUpdate(startPosition, startMousePosition, mousePosition);
            // A zero direction with length 1 works as a point test that returns every collider at
            // the brush position.
            var hits = Physics2D.RaycastAll(transform.position.xy(), Vector2.zero, 1);
            foreach (var hit in hits)
            {
                var col = hit.collider;
                if (col == null)
                    continue;
                
                var drawPattern = col.gameObject.GetComponent<Game3.DraggablePattern>();
                if (drawPattern == null)
                    continue;
                // Patterns flagged original are left unpainted.
                if (drawPattern.original)
                    continue;
                drawPattern.GetComponent<SpriteRenderer>().color = ClickablePaint.SelectedColor;
            }
        }

        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
            var objTransform = transform;
            // The brush goes back to where the drag began and keeps its current z.
            objTransform.position = new Vector3(startPosition.x, startPosition.y, objTransform.position.z);
        }
    }
}
