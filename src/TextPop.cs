/*
 * Shows a reusable floating text. Initialize activates the object, sets the text and starts a
 * DeceleratedMotion between a point and that point plus destinationOffset; the point is either the
 * mouse or a given position. Update moves the text with scaled time and fades it over the last
 * quarter of the motion. It deactivates the object when the motion finishes, so the same object
 * can be initialized again.
 */
using Dalnoren.Animation;
using Dalnoren.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Dalnoren
{
    public class TextPop : MonoBehaviour
    {
        [SerializeField, HideInInspector] DeceleratedMotion motion = new DeceleratedMotion();
        public Vector2 destinationOffset = new Vector2(0f, 100f);
        public float velocity = 0.25f;

        private Canvas _canvas;
        private Camera _camera;
        private RectTransform _rectTransform;
        private Color _color;

        TMP_Text _text;
        Color _startColor;

        private void Awake()
        {
            _canvas = GetComponentInParent<Canvas>();
            _camera = _canvas.worldCamera;
            _rectTransform = GetComponent<RectTransform>();

            _text = GetComponent<TMP_Text>();
            _startColor = _text.color;
        }

        public void Initialize(string text)
        {
            // Activating the object first makes Unity run Awake on its first activation, so
            // _camera is set before the mouse position is converted.
            gameObject.SetActive(true);
            Initialize(text, _camera.ScreenToWorldPoint(Input.mousePosition).xy());
        }

        public void Initialize(string text, Vector2 position)
        {
            gameObject.SetActive(true);
            // Rerunning Awake rereads _startColor from the text; Update uses only its red, green
            // and blue, so an alpha left faded by an earlier pop does not matter.
            Awake();
            
            _text.text = text;
            motion.Reset(position, position + destinationOffset, velocity);
            _rectTransform.position = motion.Current.Vec3(_rectTransform.position.z);
            _text.color = _startColor;
        }
        
        public void Stop()
        {
            gameObject.SetActive(false);
        }

        void Update()
        {
            // Scaled time pauses the pop while Time.timeScale is zero.
            motion.Update(Time.deltaTime);
            // The same fade as the score pop applies: at 90% of the distance, alpha is 1 - 0.15 *
            // 4 = 0.4.
            var enlargeTime = Mathf.Max(0f, motion.NormalizedDistance - 0.75f) * 4f;
            var lerp = 1f - enlargeTime;

            _rectTransform.position = motion.Current.Vec3(_rectTransform.position.z);
            _text.color = new Color(_startColor.r, _startColor.g, _startColor.b, lerp);

            if (motion.Status == MotionStatus.Finished)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
