/*
 * Counts registered objects. When removing the last one empties the list, it marks itself solved,
 * plays its message after delay and fires the single GameTrigger on its object. It then destroys
 * its GameObject, or only itself when destroyAfter is false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game
{
    public class GoToSceneCondition : GameCondition
    {
        [SerializeField, HideInInspector]
        private List<GameObject> cachedList = new List<GameObject>(8);
        [SerializeField, HideInInspector]
        private bool solved;

        public override bool IsSolved => solved;

        private GameTrigger _trigger;
        public float delay;
        public bool destroyAfter = true;
        public Narration.MessageGroup message;

        private void Awake()
        {
            _trigger = GetComponent<GameTrigger>();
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
                if (_trigger != null)
                    _trigger.OnTrigger();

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
