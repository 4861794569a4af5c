/*
 * An empty MonoBehaviour with no members; it adds no behavior.
 */
using UnityEngine;

namespace Dalnoren
{
    public class BrushTip : MonoBehaviour
    {
    }
}
