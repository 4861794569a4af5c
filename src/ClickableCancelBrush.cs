/*
 * A clickable that, only while the linked brush is painting, cancels it and sends the brush back
 * to its start position and rotation.
 */
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    public class ClickableCancelBrush : Clickable
    {
        [SerializeField] private ClickableBrushNew brushToCancel;
        
        public override bool EnableClick => !brushToCancel.EnableClick;
        
        public override void OnClick(Vector2 mousePosition)
        {
            brushToCancel.Cancel();
        }
    }
}
