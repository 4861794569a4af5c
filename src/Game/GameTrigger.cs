/*
 * Base action hook; OnTrigger does nothing unless a subclass overrides it.
 */
using UnityEngine;

namespace Dalnoren.Game
{
    public class GameTrigger : MonoBehaviour
    {
        public virtual void OnTrigger()
        {
        }
    }
}
