/*
 * Base type for objects that InputController drags. It calls OnDragBegin on press, OnDragUpdate on
 * each held frame and OnDrop on release, all with world positions; only the default update moves
 * the object.
 */
using UnityEngine;

namespace Dalnoren.Game
{
    public class Draggable : MonoBehaviour
    {
        public bool clickable;
        public bool clickableRemainAfterDrop;

        public bool hideCursor = true;
        public bool useMouseOffset = true;

        public virtual bool EnableDrag => true;

        public virtual void OnDragBegin(Vector2 mousePosition)
        {
        }

        public virtual void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
        }

        public virtual void OnDragUpdate(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
            var objTransform = transform;
            var objPosition = objTransform.position;
            if (useMouseOffset)
            {
                // Keeps the grab offset. With start (2,1), press at (2.5,1) and mouse now at
                // (3,2), the result is (2.5,2), so the object follows the cursor without jumping
                // onto it.
                var newPosition = startPosition + mousePosition - startMousePosition;
                // z is kept, so the depth order InputController sets survives the drag.
                objTransform.position = new Vector3(newPosition.x, newPosition.y, objPosition.z);
            }
            else
            {
                objTransform.position = new Vector3(mousePosition.x, mousePosition.y, objPosition.z);
            }
        }

        public virtual void OnCancelDrag(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
        }
    }
}
