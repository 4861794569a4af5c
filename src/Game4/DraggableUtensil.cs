/*
 * Handles a draggable utensil sprite that must be dropped onto its targetArea. Starting a drag
 * raises its sorting order and hides its tooltip and extra background, and a cancelled or failed
 * drop puts it back and restores them. A drop overlapping targetArea either reveals the linked
 * PlacedItem, copies the tooltip over, scores +3 and destroys the utensil, or, with no target set,
 * shows a try-again pop, scores -1 and snaps back. The object is added to updateCondition in Awake
 * and removed from it only on a successful placement.
 */
using UnityEngine;
using Dalnoren.Game;
using Dalnoren.Extensions;
using System.Collections.Generic;

namespace Dalnoren.Game4
{
    public class DraggableUtensil : Draggable
    {
        public PlacedItem target;
        public bool overrideMessage = false;
        public string greekMessage;
        public string englishMessage;
        public bool playSuccessSound = true;
        private Collider2D _collider;
        private SpriteRenderer _spriteRenderer;
        /// <summary>
        /// Shared by every instance so no list is allocated per drop; OverlapCollider refills it on
        /// each call.
        /// </summary>
        private static readonly List<Collider2D> CachedColliders = new List<Collider2D>();

        public UtensilArea targetArea;
        [SerializeField] private GameObject extraBackground;

        private int _initialSortOrder;
        [SerializeField] private GameCondition updateCondition;
        private void Awake()
        {
            _collider = GetComponent<Collider2D>();
            _spriteRenderer = GetComponent<SpriteRenderer>();
            // Recorded so ResetPosition can undo the raised order set in OnDragBegin.
            _initialSortOrder = _spriteRenderer.sortingOrder;

            if (updateCondition != null)
            {
                updateCondition.Add(gameObject);
            }
        }

        private void ResetPosition(Vector2 startPosition)
        {
            // The current z is passed to Vec3 along with the 2D start position.
            transform.position = startPosition.Vec3(transform.position.z);
            _spriteRenderer.sortingOrder = _initialSortOrder;
            
            TooltipProvider tooltip = GetComponent<TooltipProvider>();
            if (tooltip != null)
            {
                tooltip.enabled = true;
            }
            if (extraBackground != null)
            {
                extraBackground.SetActive(true);
            }
        }

        public override void OnDragBegin(Vector2 mousePosition)
        {
            // Raised to 100 while dragging so the sprite sorts above lower orders in its layer.
            _spriteRenderer.sortingOrder = 100;
            
            TooltipProvider tooltip = GetComponent<TooltipProvider>();
            if (tooltip != null)
            {
                tooltip.enabled = false;
            }
            if (extraBackground != null)
            {
                extraBackground.SetActive(false);
            }
        }
        
        public override void OnCancelDrag(Vector2 startPosition, Vector2 startMousePosition, Vector2 mousePosition)
        {
            ResetPosition(startPosition);
        }


        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
            ContactFilter2D contactFilter2D = new ContactFilter2D().NoFilter();
            _collider.OverlapCollider(contactFilter2D, CachedColliders);
            float closestDistance = float.PositiveInfinity;
            UtensilArea closestArea = null;

            // Only colliders with targetArea on themselves or a child count, so if targetArea is
            // unset nothing matches and the utensil always goes back. Among matches the one whose
            // bounds center is nearest wins, though any match leads to the same outcome.
            foreach (var col in CachedColliders)
            {
                var item = col.GetComponentInChildren<UtensilArea>();
                if (item == null || item != targetArea) continue;
                float dst = Vector2.Distance(col.bounds.center, _collider.bounds.center);
                if (dst < closestDistance)
                {
                    closestDistance = dst;
                    closestArea = item;
                }
            }

            if (closestArea == null)
            {
                ResetPosition(startPosition);
            }
            else
            {
                // Without a target the drop counts as a miss even when it lands on the right area.
                if (target != null)
                {
                    target.Activate();
                    
                    TooltipProvider tooltip = GetComponent<TooltipProvider>();
                    if (tooltip != null)
                    {
                        GameObject toolTarget = target.placed == null ? target.gameObject : target.placed;
                        // An existing tooltip is kept unless overrideMessage is set. With it set,
                        // the existing TooltipProvider takes this one's text.
                        if (!toolTarget.TryGetComponent(out TooltipProvider targetToolTip) || overrideMessage)
                        {
                            // TryGetComponent leaves targetToolTip null when none exists, so one
                            // is added before copying.
                            if (targetToolTip == null) targetToolTip = toolTarget.AddComponent<TooltipProvider>();
                            targetToolTip.CopyFrom(tooltip);
                        }
                    }
                    
                    if (updateCondition != null)
                    {
                        updateCondition.Remove(gameObject);
                    }
                    ScoreCounter.AddScore(3);
                    GameControl.Effects.ShowSuccessPop(playSuccessSound);
                    // The utensil is removed, and the activated PlacedItem now shows the result in
                    // its place.
                    Destroy(gameObject);
                }
                else
                {
                    GameControl.Effects.ShowTryAgainPop();
                    ScoreCounter.AddScore(-1);
                    ResetPosition(startPosition);
                }
            }
        }
    }
}
