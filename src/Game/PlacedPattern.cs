/*
 * A pattern type with no members beyond Game3.Pattern.
 */
namespace Dalnoren.Game
{
    public class PlacedPattern : Game3.Pattern
    {
    }
}
