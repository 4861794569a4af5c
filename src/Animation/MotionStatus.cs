/*
 * Motion states; Error is zero, the default before any Reset.
 */
namespace Dalnoren.Animation
{
    [System.Serializable]
    public enum MotionStatus
    {
        Error = 0,
        Pending = 1,
        Finished = 2
    }
}
