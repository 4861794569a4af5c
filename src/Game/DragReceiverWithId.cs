/*
 * A drop target that accepts only the id equal to matchId. A mismatch starts a fading Perlin-noise
 * shake, which Update plays out over shakeDuration before it puts the object back at its centre.
 */
using Dalnoren.Extensions;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game
{
    public class DragReceiverWithId : MonoBehaviour
    {
        public int matchId;
        public float shakeDuration = 1.0f;
        public float shakeStrength = 0.2f;
        public float shakeScale = 20;

        [SerializeField, HideInInspector]
        private bool solved;

        public bool IsSolved => solved;

        private float _shakePhase;
        private bool _isShaking;
        private Vector2 _shakeCenter;
        private float _shakePhaseOffset;

        private void Update()
        {
            if (!_isShaking)
                return;

            _shakePhase += Time.deltaTime;
            var t = _shakePhase / shakeDuration;
            if (t >= 1)
            {
                _isShaking = false;
                // Ending on the exact centre leaves no leftover offset once the shake stops.
                transform.position = _shakeCenter;
                return;
            }

            // The amplitude fades quadratically: halfway through, t = 0.5 becomes 0.25, so the
            // offset reaches a quarter of shakeStrength times the noise, which lies roughly within
            // ±0.5 per axis.
            t = 1 - t;
            t *= t;

            var offset = _shakePhaseOffset + _shakePhase * shakeScale;
            Vector2 shakePos = new Vector2(Mathf.PerlinNoise(offset, 100) - .5f, Mathf.PerlinNoise(100, offset) - .5f);
            transform.position = _shakeCenter + shakeStrength * t * shakePos;
        }

        public bool TryMatch(int id)
        {
            if (id == matchId)
                return solved = true;

            _isShaking = true;
            _shakeCenter = transform.position.xy();
            _shakePhase = 0;
            // The random offset makes each shake sample a different stretch of noise.
            _shakePhaseOffset = Random.value * 1000;
            return false;
        }
    }
}
