/*
 * Loads the scene named "Scenes/Intermission 3 to 4" when the button is clicked.
 */
using UnityEngine.SceneManagement;

namespace Dalnoren
{
    public class PotIsReadyButton : AutoButton
    {
        protected override void OnClick()
        {
            SceneManager.LoadScene("Scenes/Intermission 3 to 4");
        }
    }
}
