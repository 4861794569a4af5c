/*
 * An empty subclass of Draggable that adds no members of its own.
 */
namespace Dalnoren.Game.Game3 {
    public class Pattern : Draggable {
        
    }
}
