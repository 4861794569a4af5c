/*
 * Collects every DraggablePattern in its children into a serialized list at Awake. Start and
 * Update are empty.
 */
using System.Collections.Generic;
using Dalnoren.Game;
using Dalnoren.Game.Game3;
using UnityEngine;

namespace Dalnoren
{
    public class PaintPatternControl : MonoBehaviour
    {
        [SerializeField, HideInInspector] private List<DraggablePattern> patterns;

        void Awake()
        {
            // Passing true includes patterns on inactive children.
            GetComponentsInChildren(true, patterns);
        }

        void Start()
        {
            
        }

        void Update()
        {
            
        }
    }
}
