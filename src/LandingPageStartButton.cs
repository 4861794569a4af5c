/*
 * Decides where the landing-page start button leads. With no saved progress it loads the "Intro
 * Video" scene. Otherwise it slides every LandingPageMovableGroup over 0.5 seconds.
 */
using Dalnoren;
using Dalnoren.Animation;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Dalnoren
{
    public class LandingPageStartButton : AutoButton
    {
        protected override void OnClick()
        {
            // Comparing with <= treats any progress value ordered at or below None as a fresh
            // start.
            if (Preferences.LevelProgress <= Preferences.Progress.None)
            {
                SceneManager.LoadScene("Intro Video");
            }
            else
            {
                var all = FindObjectsOfType<LandingPageMovableGroup>();
                foreach (var pair in all)
                {
                    pair.Begin(0.5f);   
                }
            }
        }
    }
}
