/*
 * Quits the application when Escape is pressed. Start is empty, and Application.Quit does nothing
 * inside the Unity Editor.
 */
using UnityEngine;

namespace Dalnoren
{
    public class ExitOnEsc : MonoBehaviour
    {
        void Start()
        {
        
        }

        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }
}
