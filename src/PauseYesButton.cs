/*
 * Leaves the game by loading the "Landing Page" scene when clicked.
 */
using Dalnoren;
using UnityEngine.SceneManagement;

namespace Dalnoren
{
    public class PauseYesButton : AutoButton
    {
        protected override void OnClick()
        {
            SceneManager.LoadScene("Landing Page");
        }
    }
}
