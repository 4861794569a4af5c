/*
 * The first time the trigger fires, asks the game effects to show the score panel with the scenes
 * for continuing and restarting. This happens at once, or after delay seconds when delay is
 * positive. Later triggers are ignored.
 */
using System.Collections;
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    public class ShowScoreTrigger : GameTrigger
    {
        public string goToSceneAfter;
        public string restartSceneAfter;
        public float delay;

        bool _hasTriggered;

        public override void OnTrigger()
        {
            if (_hasTriggered) {return;}
            
            // The flag is set before any delay starts, so repeats during the wait are ignored too.
            _hasTriggered = true;

            if (delay <= 0f)
            {
                Trigger();
            }
            else
            {
                StartCoroutine(TriggerCoroutine());
            }
        }

        private void Trigger()
        {
            GameControl.Effects.ShowScore(goToSceneAfter, restartSceneAfter);
        }

        IEnumerator TriggerCoroutine()
        {
            yield return new WaitForSeconds(delay);
            Trigger();
        }
    }
}
