using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// The screen post effect. It is on while nothing blocks it: each pushed blocker (the pause
    /// menu, the score help panel) switches it off until every one has been popped again.
    /// </summary>
    public class PostEffect : MonoBehaviour
    {
        private int _blockers;

        public void PushEffectBlocker()
        {
            _blockers++;
            enabled = false;
        }

        public void PopEffectBlocker()
        {
            _blockers--;
            if (_blockers == 0)
            {
                enabled = true;
            }
        }
    }
}
