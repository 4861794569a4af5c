/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

namespace Dalnoren
{
    public class BrushLol : MonoBehaviour
    {
        void Start()
        {
        }

        void Update()
        {
        }
    }
}
