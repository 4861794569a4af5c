/*
 * Empty marker; DraggableUtensil looks for it on overlapped colliders to recognize drop areas.
 */
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren.Game4
{
    public class UtensilArea : MonoBehaviour
    {
        
    }
}
