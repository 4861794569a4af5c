/*
 * Defines only empty Start and Update methods, so it adds no behavior.
 */
using UnityEngine;

namespace Dalnoren
{
    public class PlacedPattern : MonoBehaviour
    {
        void Start()
        {
            
        }

        void Update()
        {
            
        }
    }
}
