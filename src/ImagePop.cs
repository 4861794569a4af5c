/*
 * Shows a sprite at a point and lets it rise and fade out. Initialize places it at the mouse or at
 * a given point and starts a decelerated motion toward `destinationOffset` away. Update moves it
 * along that motion and fades it in the last stretch, then hides the object when the motion
 * finishes.
 */
using Dalnoren.Animation;
using Dalnoren.Extensions;
using UnityEngine;

namespace Dalnoren
{
    [RequireComponent(typeof(SpriteRenderer))]
    public class ImagePop : MonoBehaviour
    {
        [SerializeField, HideInInspector] private DeceleratedMotion motion = new DeceleratedMotion();
        public Vector2 destinationOffset = new Vector2(0, 1);
        public float velocity = 0.25f;

        private Transform _transform;
        private Color _color;
        private Color _currentColor;
        private SpriteRenderer _spriteRenderer;

        void Awake()
        {
            _transform = transform;
            _spriteRenderer = GetComponent<SpriteRenderer>();
            _color = _spriteRenderer.color;
        }

        public void Initialize()
        {
            gameObject.SetActive(true);
            // The mouse position is converted through the main camera to a world point, and only
            // its x and y are used.
            var mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Initialize(mousePosition.xy());
        }

        public void Initialize(Vector2 position)
        {
            gameObject.SetActive(true);
            // Awake is re-run here, so the cached transform, renderer and base color are reread
            // from the renderer on every start.
            Awake();
            var destination = position + destinationOffset;
            // With the default offset, the pop rises one unit from where it appears.
            motion.ResetTimed(position, destination, 1);
            _transform.position = motion.Current.Vec3(_transform.position.z);
            _spriteRenderer.color = _color;
            _currentColor = _color;
        }

        public void Stop()
        {
            gameObject.SetActive(false);
        }


        void Update()
        {
            // Unscaled time keeps the pop moving while Time.timeScale is 0.
            motion.Update(Time.unscaledDeltaTime);
            _transform.position = motion.Current.Vec3(_transform.position.z);
            // Alpha stays 1 until NormalizedDistance passes 0.75, then drops by 4 per unit: 0.875
            // gives 0.5, and 1 gives 0.
            var a = 1 - Mathf.Max(0, (motion.NormalizedDistance - 0.75f)) * 4;
            _currentColor = new Color(_color.r, _color.g, _color.b, a);
            _spriteRenderer.color = _currentColor;
            if (motion.Status == MotionStatus.Finished)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
