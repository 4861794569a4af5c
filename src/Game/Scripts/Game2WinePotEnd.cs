/*
 * An empty marker component that Game2FadeOut searches for to locate the pot object.
 */
using UnityEngine;

namespace Dalnoren.Game.Scripts {
    public class Game2WinePotEnd : MonoBehaviour {
        
    }
}
