using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// Straightens the pattern and hides the system cursor when a drag begins.
    /// </summary>
    public class DraggablePatternComposite : Draggable
    {
        public override void OnDragBegin(Vector2 mousePosition)
        {
            transform.rotation = Quaternion.identity;
            Cursor.visible = false;
        }
    }
}
