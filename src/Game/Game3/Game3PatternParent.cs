/*
 * Stacks placed patterns as children along local z, starting at maxZ and stepping toward minZ in
 * increments of (maxZ - minZ) / reorderLimit. When the list nears the limit, the limit doubles and
 * existing children are respaced, dropping destroyed entries. It also holds the angle, scale and
 * offset tuning that DraggablePattern reads while snapping.
 */
using System.Collections.Generic;
using Dalnoren.Extensions;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game.Game3 {
    public class Game3PatternParent : MonoBehaviour {
        [SerializeField, HideInInspector] private List<GameObject> list;
        [SerializeField] private int reorderLimit = 100;
        [SerializeField] private float maxZ = 100;
        [SerializeField] private float minZ;

        public float leftAngle = 5;
        public float rightAngle = 5;
        
        [FormerlySerializedAs("maxScale")] public float maxSnapScale = 2;
        [FormerlySerializedAs("minScale")] public float minSnapScale = 1;
        [FormerlySerializedAs("scaleOffsetXTop")] public float snapScaleOffsetXTop = 0.1f;
        [FormerlySerializedAs("scaleOffsetXBottom")] public float snapScaleOffsetXBottom = 0;

        public float dropOffsetTop = 0.1f;
        public float dropOffsetBottom = 0.1f;
        public float scaleTop = 1;
        public float scaleBottom = 1;

        /// <summary>
        /// With maxZ 100, minZ 0 and a limit of 100 the step is 1; after one doubling it is 0.5.
        /// </summary>
        private float Step => (maxZ - minZ) / reorderLimit;
        
        public void Add(GameObject obj) {
            // Respacing happens when the count reaches limit - 1, for example at 99 entries with a
            // limit of 100.
            if (list.Count >= reorderLimit - 1) {
                reorderLimit *= 2;
                float z = maxZ;
                float step = Step;
                for (int i = 0; i < list.Count; i++) {
                    var go = list[i];
                    // Unity's null check is also true for destroyed objects; the entry is removed
                    // and the index stepped back so the next item is not skipped.
                    if (go == null) {
                        list.RemoveAt(i);
                        i--;
                        continue;
                    }

                    go.transform.localPosition = Vector.Vec3(go.transform.localPosition.xy(), z);
                    z -= step;
                }
            }

            obj.transform.parent = transform;
            // With 10 children and a step of 1, the new object sits at z = 90.
            obj.transform.localPosition = Vector.Vec3(obj.transform.localPosition.xy(), maxZ - list.Count * Step);
            list.Add(obj);
        }
    }
}
