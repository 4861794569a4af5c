/*
 * Sets up per-scene state at Awake. It resumes or pauses the music, resets the score counter with
 * this scene's maximum and shared score amount, raises the saved level progress, and hides the
 * score counter when the scene should not show it.
 */
using UnityEngine;

namespace Dalnoren
{
    public class SceneLoader : MonoBehaviour
    {
        [SerializeField] int sharedScoreAmount = 3;
        [SerializeField] bool playMusic;
        [SerializeField] Preferences.Progress markProgress;

        [SerializeField] bool showScore;
        [SerializeField] int maxScore;

        void Awake()
        {
            if (playMusic)
            {
                MusicPlayer.Resume();
            }
            else
            {
                MusicPlayer.Pause();
            }
            
            ScoreCounter.ResetScore(maxScore, sharedScoreAmount);

            // Progress only moves forward: a scene marked Game2 loaded while Game4 is saved leaves
            // Game4 stored.
            if (markProgress > Preferences.LevelProgress)
            {
                Preferences.LevelProgress = markProgress;
            }

            if (!showScore)
            {
                // FindObjectOfType skips inactive objects, so a counter that is already hidden is
                // left as it is.
                var score = FindObjectOfType<ScoreCounter>();
                if (score != null)
                {
                    score.gameObject.SetActive(false);
                }
            }
        }
    }
}
