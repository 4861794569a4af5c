/*
 * Moves a point along a straight line from a start to an end under constant deceleration, so it
 * starts fast and slows down. Either Reset method sets the start speed, deceleration and duration,
 * from a duration or from two speeds. Each Update call then adds the elapsed time and places the
 * point by the constant-acceleration distance formula. Once the duration has passed, the point
 * snaps to the end and the state becomes Finished. Callers read position and progress through the
 * properties between updates.
 */
namespace Dalnoren.Animation
{
    using UnityEngine;

    [System.Serializable]
    public class DeceleratedMotion : ITransitionMotion
    {
        [SerializeField, HideInInspector]
        private Vector2 end;
        [SerializeField, HideInInspector]
        private Vector2 start;
        [SerializeField, HideInInspector]
        private float deceleration;
        [SerializeField, HideInInspector]
        private float distance;
        [SerializeField, HideInInspector]
        private Vector2 current;
        [SerializeField, HideInInspector]
        private Vector2 direction;
        [SerializeField, HideInInspector]
        private float duration;
        [SerializeField, HideInInspector]
        private float time;
        /// <summary>
        /// Defaults to Error (zero) until a Reset sets Pending, so Update on a fresh instance does
        /// nothing.
        /// </summary>
        [SerializeField, HideInInspector]
        private MotionStatus state;
        [SerializeField, HideInInspector]
        private float startSpeed;
        [SerializeField, HideInInspector]
        private float timeRatio;
        [SerializeField, HideInInspector]
        private float distanceRatio;

        public void ResetTimed(float timeDuration)
        {
            // Moves from the origin to (1,1), a distance of √2, so NormalizedDistance gives the 0
            // to 1 progress.
            this.ResetTimed(Vector2.zero, Vector2.one, timeDuration);
        }

        public void ResetTimed(Vector2 startPosition, Vector2 endPosition, float timeDuration)
        {
            // The initial speed = 2 * distance / time
            this.distance = Vector2.Distance(startPosition, endPosition);
            this.distanceRatio = 0f;
            this.timeRatio = 0f;
            // This is twice the average speed, so a speed falling linearly to zero at timeDuration
            // covers exactly the distance: start (0,0), end (4,0) and 2 s give speed 4 and
            // deceleration -2.
            this.startSpeed = 2 * this.distance / timeDuration;
            
            // ::: d = -v0 / time
            this.deceleration = -this.startSpeed / timeDuration;

            this.start = startPosition;
            this.end = endPosition;
            this.current = startPosition;
            this.direction = (endPosition - startPosition).normalized;

            this.duration = timeDuration;
            this.time = 0f;
            this.state = MotionStatus.Pending;
        }

        public void Reset(Vector2 startPosition, Vector2 endPosition, float startVelocity, float finalVelocity = 0f)
        {
            this.startSpeed = startVelocity;
            this.start = startPosition;
            this.end = endPosition;
            this.current = startPosition;

            this.distance = Vector2.Distance(startPosition, endPosition);
            this.distanceRatio = 0f;
            this.timeRatio = 0f;

            // ::: vf^2 = vi^2 + 2 a dist
            this.deceleration = (finalVelocity * finalVelocity - startVelocity * startVelocity) / (2f * this.distance);

            this.direction = (endPosition - startPosition).normalized;

            // :: vf = vi + a t
            // ::: t = (vf - vi) / a
            this.duration = (finalVelocity - startVelocity) / this.deceleration;
            
            this.time = 0f;
            this.state = MotionStatus.Pending;
        }

        public void Update(float delta)
        {
            if (this.state != MotionStatus.Pending)
                return;

            this.time += delta;

            // Speed at the new accumulated time, used by the displacement formula below.
            var speed = (this.deceleration * time + this.startSpeed);
            // The last step lands exactly on the end instead of evaluating the formula past the
            // stop time.
            if (this.time >= this.duration)
            {
                this.state = MotionStatus.Finished;
                this.timeRatio = 1f;
                this.distanceRatio = 1f;
                this.current = this.end;
            }
            else
            {
                // (v² − v0²)/(2a) equals v0·t + a·t²/2, the distance covered so far; with start
                // speed 4 and deceleration -2 at t=1 it gives (4−16)/(−4) = 3, so
                // NormalizedDistance is 3/4.
                this.current = this.start + this.direction * (speed * speed - this.startSpeed * this.startSpeed) / (2 * this.deceleration);
                this.timeRatio = this.time / this.duration;
                this.distanceRatio = Vector2.Distance(this.current, this.start) / this.distance;
            }
        }

        public Vector2 Current { get { return this.current; } }
        public MotionStatus Status { get { return this.state; } }
        public float NormalizedTime { get { return this.timeRatio; } }
        public float NormalizedDistance { get { return this.distanceRatio; } }
        public Vector2 Direction { get { return this.direction; } }
        public Vector2 Start { get { return this.start; } }
        public Vector2 End { get { return this.end; } }
    }
}
