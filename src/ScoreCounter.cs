/*
 * Keeps the running score in one scene-wide instance reached through static members, shows it on a
 * text element and spawns a pop-up for each change. The instance is found lazily with
 * FindObjectOfType and replaced by whichever counter wakes last. ResetScore starts a scene at zero
 * with its maximum and a default shared value. AddSharedScore hands out the shared value once and
 * then falls back to that default.
 */
using TMPro;
using UnityEngine;

namespace Dalnoren
{
    public class ScoreCounter : MonoBehaviour
    {
        [SerializeField] int score;
        [SerializeField] int maxScore;
        
        [SerializeField] TMP_Text textElement;
        [SerializeField] ScorePop scorePopIndicator;

        static ScoreCounter _instance;

        [SerializeField] int defaultSharedScore;
        private int _currentSharedScoreValue;

        /// <summary>
        /// Reports the larger of the configured maximum and the current score, so a score of 12
        /// against a maximum of 10 reads 12/12 on the score panel.
        /// </summary>
        public static int MaxScore => Mathf.Max(Instance.maxScore, Instance.score);
        
        public static int SharedScoreValue
        {
            get { return Instance._currentSharedScoreValue; }
            set { Instance._currentSharedScoreValue = value; }
        }

        /// <summary>
        /// Adds the current shared value once, then resets it to the default. For example, with the
        /// value set to 5 and a default of 3, the first call adds 5 and later calls add 3.
        /// </summary>
        public static void AddSharedScore()
        {
            AddScore(SharedScoreValue);
            SharedScoreValue = Instance.defaultSharedScore;
        }

        static ScoreCounter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<ScoreCounter>();
                }
                
                return _instance;
            }
        }

        public static int Score => Instance.score;

        public static void AddScore(int score)
        {
            // A zero change returns early, so no pop-up appears and the text stays unchanged.
            if (score == 0)
            {
                return;
            }
            
            var instance = Instance;
            instance.score += score;
            instance.textElement.text = instance.score.ToString();
            instance.scorePopIndicator.Show(score);
        }

        public static void ResetScore(int maxScore, int sharedScoreValue)
        {
            var instance = Instance;
            
            // Returns quietly when no counter exists in the scene; AddScore has no such check and
            // expects an instance.
            if (instance == null)
            {
                return;
            }
            
            instance.score = 0;
            instance.maxScore = maxScore;
            
            instance.defaultSharedScore = sharedScoreValue;
            instance._currentSharedScoreValue = sharedScoreValue;
        }

        private void OnDisable()
        {
            // The text is hidden and shown along with this component, which is how deactivating
            // the counter also hides the score text.
            textElement.gameObject.SetActive(false);
        }

        private void OnEnable()
        {
            textElement.gameObject.SetActive(true);
        }

        private void Awake()
        {
            // Singleton (Destroy the previous instance)
            if (_instance != null && _instance != this)
            {
                // Destroy removes only the older ScoreCounter component, not its game object.
                Destroy(_instance);
            }
            _instance = this;

            _instance.score = 0;
            _instance.textElement.text = "0";
        }
    }
}
