/*
 * Marks a waypoint on a spoon path. Its transform gives the position and rotation, and its fields
 * give an optional phase, objects to activate, a hold delay and a speed factor. Its marker sprite
 * is hidden at Awake.
 */
using Dalnoren.Extensions;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren
{
    [SelectionBase]
    public class SpoonNode : MonoBehaviour
    {
        public bool activatePhase;
        public Spoon.SpoonPhase phase;

        [FormerlySerializedAs("activateThisObject")] public GameObject[] activateThese;
        public float delay;

        public Vector2 Position => transform.position.xy();
        public Quaternion Rotation => transform.rotation;
        public float multiplySpeed = 1f;

        private void Awake()
        {
            GetComponentInChildren<SpriteRenderer>().enabled = false;
        }
    }
}
