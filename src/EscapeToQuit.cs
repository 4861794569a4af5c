/*
 * Quits the application when Escape is pressed. Application.Quit has no effect in the Unity
 * Editor.
 */
using UnityEngine;

namespace Dalnoren
{
    public class EscapeToQuit : MonoBehaviour
    {
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }
}
