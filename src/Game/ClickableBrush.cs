/*
 * A click-to-paint brush. A click disables the InputController, hides the cursor and records the
 * brush's position. Update then makes the brush follow the mouse and, while the left button is
 * held, paints what lies under it. Cancel re-enables the InputController, shows the cursor and
 * returns the brush to where it was clicked. It runs on a right click or when the brush touches an
 * original pattern piece.
 */
using Dalnoren.Extensions;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game
{
    public class ClickableBrush : Clickable
    {
        private bool _isPainting;
        private Vector3 _startPosition;
        private InputController _cachedController;

        private InputController Controller
        {
            get
            {
                return _cachedController == null ? _cachedController = FindObjectOfType<InputController>() : _cachedController;
            }
        }

        public override void OnClick(Vector2 mousePosition)
        {
            // The InputController stays disabled for the whole painting session; Cancel is the
            // only place in this class that re-enables it.
            Controller.enabled = false;
            _isPainting = true;
            Cursor.visible = false;
            _startPosition = transform.position;
        }

        public void OnDestroy()
        {
            Cursor.visible = true;
        }

        void Update()
        {
            if (!_isPainting)
                return;
            
            if (Input.GetMouseButtonDown(1))
            {
                Cancel();
                return;
            }
            
            transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition).xy();

            if (Input.GetMouseButton(0))
            {
                // Hits are walked in order. The first ClickablePaint hit is applied and ends the
                // scan. A DraggablePatternNew still marked original cancels painting and ends the
                // scan. Every placed copy reached before either of these is tinted with
                // ClickablePaint.SelectedColor.
                RaycastHit2D[] hits = Physics2D.RaycastAll(transform.position.xy(), Vector2.zero, 1.0f);

                foreach (RaycastHit2D hit in hits)
                {
                    var collider = hit.collider;

                    if (collider == null)
                        continue;

                    var pattern = collider.gameObject.GetComponent<ClickablePaint>();

                    if (pattern != null)
                    {
                        pattern.Apply();
                        break;
                    }

                    var patternNew = collider.gameObject.GetComponent<DraggablePatternNew>();

                    if (patternNew == null)
                        continue;

                    if (patternNew.isOriginal)
                    {
                        Cancel();
                        break;
                    }

                    patternNew.ApplyColor(ClickablePaint.SelectedColor);
                }
            }
        }

        /// <summary>
        /// Restores the state from before the click: painting stops, input and the cursor come
        /// back, and the brush returns to its recorded start position.
        /// </summary>
        private void Cancel()
        {
            _isPainting = false;
            Controller.enabled = true;
            Cursor.visible = true;
            transform.position = _startPosition;
        }
    }
}
