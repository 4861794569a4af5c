/*
 * Contracts for motions: a position that Update advances, with a status; transitions add endpoints
 * and 0 to 1 progress.
 */
namespace Dalnoren.Animation
{
    using UnityEngine;

    public interface IMotion
    {
        Vector2 Current { get; }
        void Update(float delta);
        MotionStatus Status { get; }
    }

    public interface ITransitionMotion : IMotion
    {
        Vector2 Start { get; }
        Vector2 End { get; }
        float NormalizedTime { get; }
        float NormalizedDistance { get; }
    }
}
