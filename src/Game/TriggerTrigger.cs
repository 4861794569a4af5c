/*
 * Fans one trigger out to a list of others, firing each in list order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game
{
    public class TriggerTrigger : GameTrigger
    {
        [SerializeField] public List<GameTrigger> triggers;

        public override void OnTrigger()
        {
            foreach (var trigger in triggers)
            {
                // Skipping itself avoids endless recursion when it is listed in its own triggers.
                if (trigger == this) continue;
                trigger.OnTrigger();
            }
        }
    }
}
