/*
 * Fades the attached sprite from transparent to opaque white.
 */
using System.Linq;
using UnityEngine;

namespace Dalnoren
{
    public class FadeInSprite : MonoBehaviour
    {
        public float speed = 1;
        private SpriteRenderer _renderer;
        private float _alpha;

        void Awake()
        {
            _renderer = GetComponent<SpriteRenderer>();
        }

        void Update()
        {
            if (_alpha >= 1)
            {
                return;
            }
            // Alpha rises by `speed` per second and is capped at 1. With speed 1 the fade takes
            // one second; with speed 2 it takes half a second.
            _alpha = Mathf.Min(1,_alpha + speed * Time.deltaTime);
            // Red, green and blue are fixed at 1, so any tint set on the renderer is replaced.
            var c = new Color(1,1,1,_alpha);
            _renderer.color = c;
        }
    }
}
