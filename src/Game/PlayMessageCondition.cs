/*
 * Counts registered objects. When removing the last one empties the list, it marks itself solved,
 * plays its message after delay and fires every GameTrigger on its object. It then destroys its
 * GameObject, or only itself when destroyAfter is false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game
{
    public class PlayMessageCondition : GameCondition
    {
        [SerializeField, HideInInspector]
        private List<GameObject> cachedList = new List<GameObject>(8);
        [SerializeField, HideInInspector]
        private bool solved;

        public override bool IsSolved => solved;

        private GameTrigger[] _triggers;
        public float delay;
        public bool destroyAfter = true;
        public Narration.MessageGroup message;

        private void Awake()
        {
            // All triggers on this object are gathered once here and fired together on solve.
            _triggers = GetComponents<GameTrigger>();
        }

        public override void Add(GameObject sender)
        {
            // A duplicate is ignored, so each object counts once.
            if (!cachedList.Contains(sender))
                cachedList.Add(sender);
        }

        public override void Remove(GameObject sender)
        {
            // Without this return, a Remove on an empty list would set solved and fire.
            if (cachedList.Count == 0)
            {
                // didn't add this gameobject
                return;
            }

            cachedList.Remove(sender);
            // Three registered pieces make this true only on the third removal.
            solved = cachedList.Count == 0;

            if (IsSolved)
            {
                if (message != null)
                    GameControl.Narrator.Play(message, delay);
                foreach (var trigger in _triggers)
                    trigger.OnTrigger();

                if (destroyAfter)
                {
                    Destroy(gameObject);
                }
                else
                {
                    Destroy(this);
                }
            }
        }
    }
}
