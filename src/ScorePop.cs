/*
 * Shows a floating score change. The object in the scene acts as a template: each Show clones it
 * under the same parent and initializes the clone. The clone shows the signed number in the
 * positive or negative color and moves with a DeceleratedMotion between its position and that
 * position plus offset. It fades over the last quarter of the motion and destroys itself when the
 * motion finishes. Only initialized copies run Update, so the template stays still.
 */
using Dalnoren.Animation;
using Dalnoren.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Dalnoren
{
    public class ScorePop : MonoBehaviour
    {
        [SerializeField, HideInInspector] DeceleratedMotion motion = new DeceleratedMotion();
        public float velocity = 0.25f;
        public Vector2 offset = new Vector2(-2f, 0f);

        private Canvas _canvas;
        private Camera _camera;
        private RectTransform _rectTransform;
        private Color _color;

        public Color positiveColor;
        public Color negativeColor;
        TMP_Text _text;
        Color _startColor;
        bool _initialized;

        private TMP_Text Text
        {
            get
            {
                if (_text == null)
                {
                    _text = GetComponent<TMP_Text>();
                }
                
                return _text;
            }
        }

        private void Awake()
        {
            _canvas = GetComponentInParent<Canvas>();
            _camera = _canvas.worldCamera;
            _rectTransform = GetComponent<RectTransform>();

            // Text is read through the property here because _text may not be assigned yet on the
            // first Awake.
            _startColor = Text.color;

            _text = GetComponent<TMP_Text>();
        }

        public void Show(int score)
        {
            // Instantiate copies the serialized fields, including the hidden motion and both
            // colors, so each copy animates on its own while the template stays reusable.
            var popCopy = Instantiate(this, transform.parent);
            popCopy.Initialize(score);
        }

        private void Initialize(int score)
        {
            _initialized = true;
            // Awake is called explicitly so the clone's canvas, camera, rect transform and text
            // are cached before use, even if the clone started inactive.
            Awake();
            gameObject.SetActive(true);
            // Positive scores get a plus sign, so 3 becomes "+3", while -2 keeps its own minus
            // sign.
            var scoreText = score > 0 ? string.Format("+{0}", score) : score.ToString();

            // A zero score gets a fully transparent color, so nothing is visible.
            _startColor = score switch
            {
                > 0 => positiveColor,
                < 0 => negativeColor,
                _ => new Color(0f, 0f, 0f, 0f)
            };

            var position = transform.position.xy();
            var destination = position + offset;

            _text.text = scoreText;
            motion.Reset(destination, position, velocity);
            _rectTransform.position = motion.Current.Vec3(_rectTransform.position.z);
            _text.color = _startColor;
        }
        
        public void Stop()
        {
            gameObject.SetActive(false);
        }

        void Update()
        {
            if (!_initialized)
            {
                return;
            }
            // Unscaled time keeps the pop moving when Time.timeScale is zero or changed.
            motion.Update(Time.unscaledDeltaTime);
            // Alpha stays at 1 up to 75% of the distance, then falls linearly to 0 at the end. At
            // 0.875, (0.875 - 0.75) * 4 = 0.5, which gives alpha 0.5.
            var enlargeTime = Mathf.Max(0f, motion.NormalizedDistance - 0.75f) * 4f;
            var lerp = 1f - enlargeTime;

            _rectTransform.position = motion.Current.Vec3(_rectTransform.position.z);
            Text.color = new Color(_startColor.r, _startColor.g, _startColor.b, lerp);

            if (motion.Status == MotionStatus.Finished)
            {
                // DestroyImmediate removes the clone within this frame.
                DestroyImmediate(gameObject);
            }
        }
    }
}
