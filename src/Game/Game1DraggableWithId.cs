/*
 * A matching-game piece. On drop it finds the nearest touching DragReceiverWithId. On a match it
 * awards points, fires its GameTrigger components, removes itself from its GameCondition and
 * destroys itself; on a mismatch it returns to its start. Points start at 3 and fall by one per
 * wrong drop, but never below 1, unless UseSharedScore makes ScoreCounter's shared value apply
 * instead. A drop away from any receiver is clamped into moveableArea when one is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalnoren.Game
{
    public class Game1DraggableWithId : Draggable
    {
        public int matchId;
        private Collider2D _collider;

        public BoxCollider2D moveableArea;

        /// <summary>
        /// Score for a correct drop: two misses take it from 3 to 2 to 1, and later misses keep it
        /// at 1.
        /// </summary>
        private int _scoreToAdd = 3;

        [SerializeField]
        private GameCondition updateCondition;
        public GameCondition Condition
        {
            get => updateCondition;
            // Switching conditions removes this object from the old one before it registers with
            // the new. value must be non-null, because Add is called on it.
            set
            {
                if (updateCondition != value && updateCondition != null)
                    updateCondition.Remove(gameObject);
                updateCondition = value;
                updateCondition.Add(gameObject);
            }
        }

        [SerializeField]
        private bool useSharedScore;

        public bool UseSharedScore
        {
            get => useSharedScore;
            set => useSharedScore = value;
        }

        private void Awake()
        {
            _collider = GetComponent<Collider2D>();
        }

        private void Start()
        {
            // Registering at Start lets the condition count every pending piece before any drop.
            if (updateCondition != null)
                updateCondition.Add(gameObject);

            RefreshPosition();
        }

        public override void OnDragBegin(Vector2 mousePosition)
        {
        }

        /// <summary>
        /// Moves the object the least distance per axis that puts its collider bounds inside
        /// moveableArea. If the object's min.x is 1.2 and the area's min.x is 2, it moves right by
        /// 0.8. An object wider than the area gets only its min edge aligned.
        /// </summary>
        private void RefreshPosition()
        {
            if (moveableArea == null)
                return;

            var objBounds = _collider.bounds;
            var areaBounds = moveableArea.bounds;
            var objPos = transform.position;

            if (areaBounds.min.x > objBounds.min.x)
                objPos.x += areaBounds.min.x - objBounds.min.x;
            else if (areaBounds.max.x < objBounds.max.x)
                objPos.x -= objBounds.max.x - areaBounds.max.x;

            if (areaBounds.min.y > objBounds.min.y)
                objPos.y += areaBounds.min.y - objBounds.min.y;

            else if (areaBounds.max.y < objBounds.max.y)
                objPos.y -= objBounds.max.y - areaBounds.max.y;

            transform.position = objPos;
        }

        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
            // Fills the shared static buffer with colliders now touching this one; at most 32 are
            // seen.
            int hits = _collider.GetContacts(CachedContacts);
            float closestDistance = float.PositiveInfinity;
            DragReceiverWithId closestReceiver = null;
            for (int i = 0; i < hits; i++)
            {
                var col = CachedContacts[i];
                var receiver = col.GetComponentInChildren<DragReceiverWithId>();
                if (receiver == null)
                    continue;

                // When several receivers touch, the one whose bounds centre is nearest wins.
                float dist = Vector2.Distance(col.bounds.center, _collider.bounds.center);
                if (dist < closestDistance)
                {
                    closestDistance = dist;
                    closestReceiver = receiver;
                }
            }

            if (closestReceiver != null)
            {
                if (closestReceiver.TryMatch(matchId))
                {
                    if (useSharedScore)
                    {
                        // The shared value is awarded in full; misses by any shared-score piece
                        // lower it.
                        ScoreCounter.AddScore(ScoreCounter.SharedScoreValue);
                    }
                    else
                    {
                        ScoreCounter.AddScore(_scoreToAdd);
                    }
                    GameControl.Effects.ShowSuccessPop(true);
                    // The static list is reused, and GetComponents refills it with this object's
                    // triggers.
                    GetComponents(TriggersCached);
                    foreach (var trigger in TriggersCached)
                        trigger.OnTrigger();

                    if (updateCondition != null)
                        updateCondition.Remove(gameObject);
                    Destroy(gameObject);
                }
                else
                {
                    GameControl.Effects.ShowTryAgainPop();
                    transform.position = startPosition;
                    if (useSharedScore)
                    {
                        // The shared value drops by one per miss but stops at 1.
                        if (ScoreCounter.SharedScoreValue > 1)
                            ScoreCounter.SharedScoreValue--;
                    }
                    else
                    {
                        _scoreToAdd = Mathf.Max(_scoreToAdd - 1, 1);
                    }
                }
            }
            else
            {
                if (moveableArea != null)
                {
                    RefreshPosition();
                }
                else
                {
                    transform.position = startPosition;
                }
            }
        }
        /// <summary>
        /// These static buffers are shared by every instance and overwritten on each drop.
        /// </summary>
        private static readonly Collider2D[] CachedContacts = new Collider2D[32];

        private static readonly List<GameTrigger> TriggersCached = new List<GameTrigger>(4);
    }
}
