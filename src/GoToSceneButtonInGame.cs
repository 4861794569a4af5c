/*
 * Loads the scene named in the serialized `scene` field when clicked, with no check on progress or
 * on the name.
 */
using Dalnoren;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Dalnoren
{
    public class GoToSceneButtonInGame : AutoButton
    {
        [SerializeField] private string scene;

        protected override void OnClick()
        {
            SceneManager.LoadScene(scene);
        }
    }
}
