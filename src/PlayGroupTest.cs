/*
 * Defines only empty Start and Update methods, so attaching it changes nothing.
 */
using System;
using Dalnoren;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Dalnoren
{
    public class PlayGroupTest : MonoBehaviour
    {
        void Start()
        {
            
        }

        void Update()
        {
            
        }
    }
}
