/*
 * Fills the end-of-level score panel with Score/MaxScore and hands itself to the continue and
 * repeat buttons in Start. Those buttons then call Close or RestartLevel to load the next scene or
 * the same one. A blank scene name makes the matching call do nothing.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Dalnoren
{
    public class ScorePresenter : MonoBehaviour
    {
        [SerializeField] ContinueButton continueButton;
        [SerializeField] RepeatButton repeatButton;
        [SerializeField] TMP_Text scoreText;
        public string goToSceneAfter;
        public string restartLevelScene;
        
        public float dingTime = 0.5f;

        public void Start()
        {
            continueButton.Init(this);
            repeatButton.Init(this);
            // A score of 7 with a maximum of 10 reads "7/10".
            scoreText.text = $"{ScoreCounter.Score}/{ScoreCounter.MaxScore}";
        }

        public void Close()
        {
            if (!string.IsNullOrWhiteSpace(goToSceneAfter))
            {
                SceneManager.LoadScene(goToSceneAfter);
            }
        }

        public void RestartLevel()
        {
            if (!string.IsNullOrWhiteSpace(restartLevelScene))
            {
                SceneManager.LoadScene(restartLevelScene);
            }
        }
    }
}
