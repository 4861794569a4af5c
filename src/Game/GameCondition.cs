/*
 * Base for goals that pieces register with and leave; by default it is never solved and ignores
 * both calls.
 */
using UnityEngine;

namespace Dalnoren.Game
{
    public class GameCondition : MonoBehaviour
    {
        public virtual bool IsSolved => false;
        public virtual void Add(GameObject sender)
        {
        }

        public virtual void Remove(GameObject sender)
        {
        }
    }
}
