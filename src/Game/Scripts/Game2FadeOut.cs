/*
 * When triggered, waits one second and then runs a ten-second decelerated motion. During it, this
 * sprite's alpha follows the motion's progress, and the Game2WinePotEnd object is moved and scaled
 * toward potFinalPosition and potFinalScale. It also moves the children of removeOutlineParent to
 * the default layer. Update animates only while _started is set, and clears it when the motion
 * finishes.
 */
using System.Collections;
using Dalnoren.Animation;
using Dalnoren.Extensions;
using Dalnoren.Narration;
using UnityEngine;

namespace Dalnoren.Game.Scripts {
    public class Game2FadeOut : GameTrigger {
        [SerializeField, HideInInspector]
        private DeceleratedMotion motion;
        
        private bool _started = false;
        private SpriteRenderer _renderer;
        public GameObject removeOutlineParent;
        private Transform _winePot;
        public Vector3 potFinalPosition;
        public float potFinalScale;

        private Vector3 _potStartPosition;
        private Vector3 _potStartScale;

        public MessageGroup playAfterFade;
        
        private void Awake() {
            _renderer = GetComponent<SpriteRenderer>();
            motion = new DeceleratedMotion();
        }

        public void Update() {
            if (_started) {
                motion.Update(Time.deltaTime);
                // RGB is forced to white each frame, and only alpha tracks the progress.
                _renderer.color = new Color(1,1,1,motion.NormalizedDistance);

                _winePot.position = Vector3.Lerp(_potStartPosition, potFinalPosition, motion.NormalizedDistance);
                // The final scale is uniform, because potFinalScale is broadcast to all three
                // axes.
                _winePot.localScale = Vector3.Lerp(_potStartScale, Vector.Vec3(potFinalScale), motion.NormalizedDistance);
                
                // Once the motion finishes, updates stop and the last pose and alpha remain.
                if (motion.Status == MotionStatus.Finished) {
                    _started = false;
                }
            }
        }

        private IEnumerator Coroutine() {
            yield return new WaitForSeconds(1f);
            // The motion is reset before _started is set, so Update never advances a stale motion.
            motion.ResetTimed(10f);
            _renderer.enabled = true;
            _started = true;

            foreach (Transform t in removeOutlineParent.transform) {
                t.gameObject.layer = Const.DefaultLayer;
            }

            // No yield lies between setting _started and this lookup, so the pot is assigned
            // before Update next runs; an inactive pot is not found.
            _winePot = FindObjectOfType<Game2WinePotEnd>().transform;
            _potStartPosition = _winePot.position;
            _potStartScale = _winePot.localScale;
        }
        
        public override void OnTrigger() {
            StartCoroutine(Coroutine());
        }
    }
}
