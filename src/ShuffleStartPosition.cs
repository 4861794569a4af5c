/*
 * At Awake, randomly shifts the object within plus or minus shuffleX and shuffleY and gives it a
 * random rotation about the z axis.
 */
using System;
using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// The early execution order lets this Awake run before scripts with the default order, so they
    /// see the shuffled placement.
    /// </summary>
    [DefaultExecutionOrder(-1000)]
    public class ShuffleStartPosition : MonoBehaviour
    {
        public float shuffleX = 0.5f;
        public float shuffleY = 0.5f;
        
        private void Awake()
        {
            var offset = new Vector3(UnityEngine.Random.Range(-shuffleX, shuffleX), UnityEngine.Random.Range(-shuffleY, shuffleY), 0f);
            transform.position += offset;
            // The integer overload of Range gives whole degrees from 0 to 359.
            transform.rotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0, 360), Vector3.forward);
        }
    }
}
