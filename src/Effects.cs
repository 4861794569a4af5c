/*
 * Plays spoken feedback and shows pop-up effects. Awake builds one private child AudioSource that
 * every success and try-again clip goes through. Each call chooses the Greek or English clip from
 * the current Localization.Locale, then starts the matching ImagePop or TextPop. The class also
 * reveals the score panel and pauses or resumes the music source.
 */
using Dalnoren.Animation;
using Dalnoren.Narration;
using UnityEngine;

namespace Dalnoren
{
    public class Effects : MonoBehaviour
    {
        public AudioClip successGreek;
        public AudioClip tryAgainGreek;
        public AudioClip successEnglish;
        public AudioClip tryAgainEnglish;
        public AudioSource music;
        public ImagePop successPop;
        public ImagePop tryAgainPop;
        public TextPop messagePop;

        private AudioSource _feedbackSource;

        public ScorePresenter showScore;

        private void Awake()
        {
            // The feedback source sits on its own child object, so setting its clip never touches
            // the music or narration sources.
            var feedback = new GameObject("Feedback") {transform = {parent = transform}};
            _feedbackSource = feedback.AddComponent<AudioSource>();
            var narrator = FindObjectOfType<MessagePlayer>();
            // If a MessagePlayer exists and has an AudioSource, feedback is sent to that source's
            // mixer group, so narration volume settings also apply to feedback; otherwise the
            // default output is used.
            if (narrator != null && narrator.TryGetComponent(out AudioSource narratorSource))
            {
                _feedbackSource.outputAudioMixerGroup = narratorSource.outputAudioMixerGroup;
            }
        }

        public void ShowScore(string sceneAfter, string restartSceneAfter)
        {
            // The presenter is switched on first, and the scene names are set on it in the same
            // call, before it next updates.
            showScore.gameObject.SetActive(true);
            showScore.goToSceneAfter = sceneAfter;
            showScore.restartLevelScene = restartSceneAfter;
        }

        public void ShowSuccessPop(bool playSound = true)
        {
            if (playSound)
            {
                // Playing a new clip on the single shared source cuts off any feedback clip that
                // is still playing.
                _feedbackSource.clip = Localization.Locale == Locale.Greek ? successGreek : successEnglish;
                _feedbackSource.Play();
            }

            successPop.Initialize();
        }

        public void ShowTryAgainPop()
        {
            // Unlike the success pop, try-again always plays its sound.
            _feedbackSource.clip = Localization.Locale == Locale.Greek ? tryAgainGreek : tryAgainEnglish;
            _feedbackSource.Play();
            tryAgainPop.Initialize();
        }

        public void ShowMessagePop(string text, bool playSuccess = true)
        {
            if (playSuccess)
            {
                _feedbackSource.clip = Localization.Locale == Locale.Greek ? successGreek : successEnglish;
                _feedbackSource.Play();
            }

            messagePop.Initialize(text);
        }

        public void ShowMessagePop(string text, Vector2 position, bool playSuccess = true)
        {
            if (playSuccess)
            {
                _feedbackSource.clip = Localization.Locale == Locale.Greek ? successGreek : successEnglish;
                _feedbackSource.Play();
            }

            messagePop.Initialize(text, position);
        }

        public void ResumeMusic()
        {
            music.Play();
        }

        public void PauseMusic()
        {
            music.Pause();
        }
    }
}
