/*
 * Loads a named scene when clicked. The button stays non-interactable until saved level progress
 * reaches `availableAfter`.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Dalnoren
{
    public class GoToSceneButton : AutoButton
    {
        public string scene;
        public Preferences.Progress availableAfter;

        private void Awake()
        {
            var button = GetComponent<Button>();
            // The enum values are compared by order, so any progress at or beyond `availableAfter`
            // unlocks the button.
            if (Preferences.LevelProgress < availableAfter)
            {
                button.interactable = false;
                return;
            }

            button.interactable = true;
        }

        protected override void OnClick()
        {
            // An empty or whitespace scene name makes the click do nothing.
            if (string.IsNullOrWhiteSpace(scene))
            {
                return;
            }
            SceneManager.LoadScene(scene);
        }
    }
}
