/*
 * Slides landing-page groups horizontally. Awake pushes groups marked startOutside off to the left
 * by twice the screen's world width. Begin slides those groups back to x = 0, and slides the
 * others right by the same distance. ReverseBegin plays the last motion backward, and Update moves
 * the transform only while the motion is Pending.
 */
using Dalnoren.Animation;
using Dalnoren.Extensions;
using UnityEngine;

namespace Dalnoren
{
    public class LandingPageMovableGroup : MonoBehaviour
    {
        private DeceleratedMotion _motion;
        private DeceleratedMotion _reverse;
        private Transform _transform;
        private RectTransform _rectTransform;
        public bool startOutside;
        public Vector3 from;
        public Vector3 to;

        private void Awake()
        {
            _motion = new DeceleratedMotion();
            _rectTransform = GetComponent<RectTransform>();
            _transform = transform;
            if (startOutside)
            {
                var c = Camera.main;

                // This is twice the world-space screen width: if the screen spans x from -8.9 to
                // 8.9, the offset is 35.6.
                float width =
                    (c.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0))
                     - c.ScreenToWorldPoint(new Vector3(0, 0, 0))).x * 2f;
                transform.position -= new Vector3(width,0);
            }
        }

        public void Begin(float time)
        {
            var c = Camera.main;
            if (c == null)
            {
                // Without a main camera, Begin starts no motion, and Update keeps the group where
                // it is.
                return;
            }

            float width =
                (c.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)) - c.ScreenToWorldPoint(new Vector3(0, 0, 0))).x * 2f;
            var position = _transform.position;
            if (startOutside)
            {
                // Groups that start outside come in to x = 0 and keep their current y.
                _motion.ResetTimed(position, new Vector2(0f,transform.position.y), time);
            }
            else
            {
                _motion.ResetTimed(position, position.xy() + new Vector2(width, 0), time);
            }
        }
        
        public void ReverseBegin(float time)
        {
            // Start and end are swapped, so the group goes back to where the last Begin took it
            // from.
            _motion.ResetTimed(_motion.End, _motion.Start, time);
        }

        public void Update()
        {
            if (_motion.Status == MotionStatus.Pending)
            {
                _motion.Update(Time.deltaTime);
                var t = transform;
                // Only x and y come from the motion; z keeps its current value.
                t.position = new Vector3(_motion.Current.x, _motion.Current.y, t.position.z);
            }
        }
    }
}
