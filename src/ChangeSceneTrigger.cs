/*
 * A GameTrigger that loads the scene named in scene when it fires. It does nothing if the name is
 * null, empty or whitespace.
 */
using Dalnoren.Game;
using UnityEngine.SceneManagement;

namespace Dalnoren
{
    public class ChangeSceneTrigger : GameTrigger
    {
        public string scene;
        
        public override void OnTrigger()
        {
            if (!string.IsNullOrWhiteSpace(scene))
                SceneManager.LoadScene(scene);
        }
    }
}
