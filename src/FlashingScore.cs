/*
 * Blinks the attached sprite by toggling its renderer every `blinkDuration` seconds and counts
 * each time it is hidden. When `flashStop` is set, the object is destroyed once the count reaches
 * zero.
 */
using UnityEngine;

namespace Dalnoren
{
    public class FlashingScore : MonoBehaviour
    {
        private bool _isVisible;
        private float _time;
        private SpriteRenderer _renderer;
        [SerializeField] private bool flashStop;
        [SerializeField] private float blinkDuration = 2;
        [SerializeField] private int flashes;

        void Awake()
        {
            _renderer = GetComponent<SpriteRenderer>();
            // Blinking starts from whatever enabled state the renderer has at Awake.
            _isVisible = _renderer.enabled;
        }

        void Update()
        {
            // With flashes = 3, blinkDuration = 2, and a sprite that starts visible, the sprite
            // hides at about 2, 6 and 10 seconds. At the third hide the count reaches 0, and the
            // next frame destroys the object.
            if (flashStop && flashes <= 0)
            {
                Destroy(gameObject);
            }
            _time += Time.deltaTime;
            if (_time > blinkDuration)
            {
                // Resetting to zero drops any overshoot past blinkDuration, so each period can run
                // a frame longer than set.
                _time = 0;
                _isVisible = !_isVisible;
                _renderer.enabled = _isVisible;
                if (!_isVisible)
                {
                    flashes -= 1;
                }
            }
        }
    }
}
