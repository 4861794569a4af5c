/*
 * Ends the first game and sets up the second. OnTrigger strips the game-one draggables and
 * receivers under gameParent, remembers the receivers' objects, shows the table and starts a
 * 1.5-second motion. Update then lerps the table and shelf from their captured local position and
 * scale toward the final values. When the motion finishes, it turns each remembered object into a
 * shared-score draggable, with only winePot getting match id 0 and the game-2 condition. It then
 * hands depth sorting to the shelf and removes itself.
 */
using Dalnoren.Animation;
using Dalnoren.Extensions;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game.Scripts
{
    public class Game1TriggerGame2 : GameTrigger
    {
        public GameObject gameParent;
        public GameObject destroyObject;
        public GameObject winePot;

        public GameObject tableToEnable;
        public GameObject moveableShelfParent;

        public Vector3 tableFinalPosition;
        public float tableFinalScale;

        public Vector3 shelfFinalPosition;
        public float shelfFinalScale;

        private Vector3 _tableStartPosition;
        private Vector3 _tableStartScale;

        private Vector3 _shelfStartPosition;
        private Vector3 _shelfStartScale;

        private Transform _tableTransform;
        private Transform _shelfTransform;

        public GameCondition game2Condition;
        
        [SerializeField, HideInInspector]
        private DeceleratedMotion motion;

        [SerializeField, HideInInspector]
        private List<GameObject> addInteraction = new List<GameObject>(6);

        [SerializeField, HideInInspector]
        private bool triggered;

        public override void OnTrigger()
        {
            // Removing these scripts stops game-one pieces from being dragged.
            foreach (var game in gameParent.GetComponentsInChildren<Game1DraggableWithId>())
            {
                Destroy(game);
            }

            foreach (var r in gameParent.GetComponentsInChildren<DragReceiverWithId>())
            {
                // The GameObject is kept because it outlives the receiver script destroyed below.
                addInteraction.Add(r.gameObject);
                Destroy(r.GetComponent<Rigidbody2D>());
                Destroy(r);
            }
            
            tableToEnable.gameObject.SetActive(true);
            Destroy(destroyObject);
            // Update does nothing until this flag is set.
            triggered = true;
            motion.ResetTimed(1.5f);
            // Start values are read after the table is activated, so the lerp begins from wherever
            // the table and shelf sit at trigger time.
            _tableTransform = tableToEnable.transform;
            _tableStartPosition = _tableTransform.localPosition;
            _tableStartScale = _tableTransform.localScale;

            _shelfTransform = moveableShelfParent.transform;
            _shelfStartPosition = _shelfTransform.localPosition;
            _shelfStartScale = _shelfTransform.localScale;
        }

        private void Update()
        {
            if (!triggered)
                return;
            
            if (motion.Status == MotionStatus.Finished)
            {
                foreach (var obj in addInteraction)
                {
                    var game1DragScript = obj.gameObject.AddComponent<Game1DraggableWithId>();
                    game1DragScript.UseSharedScore = true;
                    if (obj.gameObject == winePot)
                    {
                        
                        game1DragScript.matchId = 0;
                        // The Condition setter registers winePot, so the game-2 condition counts
                        // it as pending.
                        game1DragScript.Condition = game2Condition;
                    }
                    else
                    {
                        // Other objects get -1 and match only a receiver whose matchId is -1.
                        game1DragScript.matchId = -1;
                    }
                }
                GameControl.Controller.sortParent = moveableShelfParent;
                // false keeps the shelf's current order and does not shuffle it.
                GameControl.Controller.RefreshSortList(false);
                // Removing the script ends Update, so this setup runs once.
                Destroy(this);
                return;
            }
            
            motion.Update(Time.deltaTime);
            var a = motion.NormalizedDistance;
            _tableTransform.localPosition = Vector3.Lerp(_tableStartPosition, tableFinalPosition, a);
            _tableTransform.localScale = Vector3.Lerp(_tableStartScale, tableFinalScale.Vec3(), a);
            
            _shelfTransform.localPosition = Vector3.Lerp(_shelfStartPosition, shelfFinalPosition, a);
            _shelfTransform.localScale = Vector3.Lerp(_shelfStartScale, shelfFinalScale.Vec3(), a);
        }
    }
}
