/*
 * Loads the scene at the path "Scenes/Bread Method" when the button is clicked.
 */
using UnityEngine.SceneManagement;

namespace Dalnoren
{
    public class BreadMethodButton : AutoButton
    {
        protected override void OnClick()
        {
            SceneManager.LoadScene("Scenes/Bread Method");
        }
    }
}
