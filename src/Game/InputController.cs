/*
 * Each frame, raycasts under the mouse to pick a tooltip and, on a fresh left press, the first hit
 * that is clickable or draggable. A click is delivered at once. A draggable becomes the drag
 * target, which later frames feed with OnDragUpdate while the button is held and OnDrop on
 * release. It also keeps the behaviours under sortParent in a list whose order sets their z, so
 * the last one picked moves to the end. Input is skipped while time scale is below 0.5 or the
 * pointer is over UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoren.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Dalnoren.Game
{
    public class InputController : MonoBehaviour
    {
        public Camera cam;

        /// <summary>
        /// List order defines depth: entry i gets z = -i/count.
        /// </summary>
        private List<MonoBehaviour> _draggables = new List<MonoBehaviour>();

        private Draggable _dragTarget;
        private Vector2 _mouseOrigin;
        private Vector2 _startPosition;

        private readonly List<RaycastHit2D> _raycastHits = new List<RaycastHit2D>(); 
        public GameObject sortParent;
        public TooltipText defaultTooltip;

        public bool HasDragTarget => _dragTarget != null;

        public void RefreshSortList(bool randomize = true)
        {
            if (sortParent == null)
                return;

            // Collects every MonoBehaviour under sortParent, not only draggables.
            sortParent.GetComponentsInChildren(_draggables);
            if (randomize)
            {
                // randomize list.
                var rnd = new System.Random();
                // Random sort keys shuffle the list.
                _draggables = _draggables.OrderBy(_ => rnd.Next()).ToList();
            }

            // Readjust the Z positions of objects to match the list
            for (var i = 0; i < _draggables.Count; i++)
            {
                // With 4 entries, z is 0, -0.25, -0.5 and -0.75, so later entries get smaller z.
                var z = (float)-i / _draggables.Count;
                var drag = _draggables[i];
                drag.transform.position = drag.transform.position.xy().Vec3(z); ;
            }
        }

        private void BringToFront(MonoBehaviour draggable)
        {
            // Remove destroyed objects from list
            _draggables.RemoveAll(x => x == null);

            if (draggable == null)
                return;

            // Only listed objects are moved to the end; any others keep their z.
            if (_draggables.Remove(draggable))
            {
                _draggables.Add(draggable);
                // Bring to front
                // Readjust the Z positions of objects to match the list
                for (var i = 0; i < _draggables.Count; i++)
                {
                    var z = (float)-i / _draggables.Count;
                    var drag = _draggables[i];
                    drag.transform.position = drag.transform.position.xy().Vec3(z); ;
                }
            }
        }

        private void Start()
        {
            RefreshSortList();
        }

        public void Update()
        {
            if (Time.timeScale < .5f || EventSystem.current.IsPointerOverGameObject())
            {
                // The tooltip is cleared so a stale one doesn't stay up while paused or over UI.
                defaultTooltip.text = "";
                return;
            }
            
            var mousePos = Input.mousePosition;
            var worldMousePos = cam.ScreenToWorldPoint(mousePos).xy();

            // If clicked, set dragging target.
            var ray = cam.ScreenPointToRay(mousePos);
            // NoFilter returns every collider along the ray into the reused list.
            var numHits = Physics2D.Raycast(ray.origin, ray.direction, new ContactFilter2D().NoFilter(), _raycastHits);
            
            TooltipProvider tooltipProvider = null;
            
            for (int i = 0; i < numHits; i++)
            {
                var hit = _raycastHits[i];
                var collider = hit.collider;
                if (collider == null) continue;
                
                // A later hit with a provider replaces an earlier one.
                if (Time.timeScale > 0 && collider.TryGetComponent(out TooltipProvider tp))
                    tooltipProvider = tp;

                // Without a press this frame, the loop only gathers tooltips.
                if (!Input.GetMouseButtonDown(0))
                    continue;

                // Any press over a collider first clears the previous drag target.
                _dragTarget = null;

                // Clickable is checked first, so an object that has both gets a click and no drag.
                if (collider.TryGetComponent(out Clickable clickable) && clickable.EnableClick)
                {
                    _startPosition = clickable.transform.position.xy();
                    _mouseOrigin = worldMousePos;
                    clickable.OnClick(worldMousePos);
                    break;
                }

                if (collider.TryGetComponent(out Draggable drag) && drag.EnableDrag && drag.enabled)
                {
                    BringToFront(drag);
                    _startPosition = drag.transform.position.xy();
                    _mouseOrigin = worldMousePos;
                    drag.OnDragBegin(worldMousePos);
                    _dragTarget = drag;
                    break;
                }
            }

            // If dragging
            if (!Input.GetMouseButtonDown(0) && _dragTarget != null)
            {
                if (Input.GetMouseButton(0))
                {
                    _dragTarget.OnDragUpdate(_startPosition, _mouseOrigin, worldMousePos);
                }
                else
                {
                    _dragTarget.OnDrop(_startPosition, worldMousePos);
                    _dragTarget = null;
                }
            }

            defaultTooltip.text = "";
            // No tooltip is shown while something is being dragged.
            if (tooltipProvider != null && _dragTarget == null)
            {
                defaultTooltip.text = tooltipProvider.Message;
                defaultTooltip.textOffset = tooltipProvider.tooltipOffset;
            }
        }
    }
}
