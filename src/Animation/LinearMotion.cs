/*
 * Moves a point along a straight line at constant speed. Reset derives the duration from distance
 * and speed, stores a velocity vector, and can advance at once by a start time. Update then
 * accumulates time, interpolates between the ends by the elapsed fraction, and clamps at the end,
 * keeping any overshoot as excess time.
 */
namespace Dalnoren.Animation
{
    using UnityEngine;

    [System.Serializable]
    public class LinearMotion : ITransitionMotion
    {
        [SerializeField, HideInInspector]
        private Vector2 start;
        [SerializeField, HideInInspector]
        private Vector2 end;
        [SerializeField, HideInInspector]
        private Vector2 current;
        [SerializeField, HideInInspector]
        private float ratio;
        [SerializeField, HideInInspector]
        private float time;
        [SerializeField, HideInInspector]
        private float duration;
        [SerializeField, HideInInspector]
        private float excess;
        [SerializeField, HideInInspector]
        private MotionStatus state;
        [SerializeField, HideInInspector]
        private Vector2 speed;

        public void Reset(Vector2 startPosition, Vector2 endPosition, float constantSpeed, float startTime = 0f)
        {
            this.start = startPosition;
            this.end = endPosition;
            // Ten units at speed 5 give a duration of 2.
            this.duration = Vector2.Distance(startPosition, endPosition) / constantSpeed; // v = x / t = ratio / time
            this.time = 0f;
            this.state = MotionStatus.Pending;

            var speedDiff = (endPosition - startPosition);
            var diffMagnitude = speedDiff.magnitude;

            // Coincident points have no direction, so the velocity stays zero instead of dividing
            // by a zero length.
            if (diffMagnitude > 0)
                this.speed = speedDiff / diffMagnitude * constantSpeed;
            else
                this.speed = new Vector2();

            // Advances by startTime at once; in the example above, a start time of 0.5 puts the
            // point a quarter of the way along.
            this.Update(startTime);
        }

        public void Update(float delta)
        {
            if (this.state != MotionStatus.Pending)
                return;

            this.time += delta;
            // A zero duration (coincident points) counts as already at the end.
            this.ratio = this.duration > 0f ? this.time / this.duration : 1f;
            // Taken before clamping: negative while moving, and the overshoot on the finishing
            // step, e.g. time 2.3 against duration 2 leaves 0.3, which stays readable after
            // finishing.
            this.excess = this.time - this.duration;

            if (this.ratio >= 1f)
            {
                this.ratio = 1f;
                this.state = MotionStatus.Finished;
                // Clamped so Time never passes Duration.
                this.time = this.duration;
            }

            this.current = this.start + (this.end - this.start) * this.ratio;
        }

        public float Time { get { return this.time; } }
        public float Duration { get { return this.duration; } }
        public float ExcessTime { get { return this.excess; } }
        public Vector2 Start { get { return this.start; } }
        public Vector2 End { get { return this.end; } }
        public float NormalizedTime { get { return this.ratio; } }
        /// <summary>
        /// At constant speed the time and distance fractions are the same value.
        /// </summary>
        public float NormalizedDistance { get { return this.ratio; } }
        public Vector2 Current { get { return this.current; } }
        public MotionStatus Status { get { return this.state; } }
        public Vector2 Speed { get { return this.speed; } }
    }

}
