/*
 * Plays a MessageGroup as narration: each message's text is shown in a panel and its clip is
 * played, then after a computed wait the group advances to the next message. A chain of coroutines
 * drives this, one per message, and starting another group cancels the running one. When a group
 * runs out, its text is cleared, the group is reset and every GameTrigger on the group's
 * GameObject fires.
 */
using System.Collections;
using System.Collections.Generic;
using Dalnoren.Game;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Dalnoren.Narration
{
    public class MessagePlayer : MonoBehaviour
    {
        public AudioSource audioPlayer;
        public Image imageUI;
        public TMP_Text textUI;

        private MessageGroup _currentMessageGroup;
        private bool _isPlaying;
        private bool _isPaused;

        [SerializeField] private MessageGroup autoPlay;
        /// <summary>
        /// Blank or whitespace text hides the panel image as well as clearing the label.
        /// </summary>
        private string Text { set
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                imageUI.gameObject.SetActive(false);
                textUI.text = "";
                return;
            }
            imageUI.gameObject.SetActive(true);
            textUI.text = value;
            } }


        private void Start()
        {
            // This runs in Start so that the groups' own Awake has already collected their
            // messages.
            if (autoPlay != null)
            {
                Play(autoPlay);
            }
        }

        private void Awake()
        {
            Text = "";

            if (audioPlayer != null)
            {
                audioPlayer.clip = null;
                audioPlayer.loop = false;
            }
        }

        public void Play(MessageGroup group, float delay)
        {
            if (delay <= 0)
            {
                Play(group);
                return;
            }

            StartCoroutine(PlayWithDelay(group, delay));
        }

        private IEnumerator PlayWithDelay(MessageGroup group, float delay)
        {
            yield return new WaitForSeconds(delay);
            Play(group);
        }

        public void Play(MessageGroup group)
        {
            // Asking again for a group that is already partway through is ignored rather than
            // restarting it.
            if (_currentMessageGroup == group && _currentMessageGroup.CurrentMessage != null)
            {
                return;
            }
            
            if (_isPlaying)
            {
                // This also cancels any pending PlayWithDelay, since all coroutines on this
                // component stop.
                StopAllCoroutines();
                if (_currentMessageGroup != null)
                {
                    _currentMessageGroup.ResetMessages();
                }

                if (audioPlayer != null)
                {
                    audioPlayer.Stop();
                }
                
                Text = "";
            }

            _currentMessageGroup = group;
            // An empty group returns here without starting a coroutine.
            if (!group.MoveToNext())
            {
                return;
            }

            _isPlaying = true;
            StartCoroutine(StartNextMessageCoroutine());
        }

        private int GetWordCount(string message)
        {
            // Counts runs of non-whitespace characters; for example "Hi  there, you" gives 3.
            int wordCount = 0;
            bool inWord = false;

            foreach (char c in message)
            {
                if (char.IsWhiteSpace(c))
                {
                    inWord = false;
                }
                else if (!inWord)
                {
                    inWord = true;
                    wordCount++;
                }
            }

            return wordCount;
        }

        private void StopNarration()
        {
            Text = "";
            _isPlaying = false;
            _currentMessageGroup.ResetMessages();
            _currentMessageGroup.GetComponents(GameTriggersCached);
            foreach (GameTrigger gt in GameTriggersCached)
            {
                gt.OnTrigger();
            }
            _currentMessageGroup = null;
        }
        
        /// <summary>
        /// Shared list refilled by GetComponents in StopNarration so no new list is allocated each
        /// time.
        /// </summary>
        private static readonly List<GameTrigger> GameTriggersCached = new(4);

        private IEnumerator StartNextMessageCoroutine()
        {
            Message message = _currentMessageGroup.CurrentMessage;
            if (message == null)
            {
                Text = "";
                StopNarration();
                yield break;
            }

            float time;
            if (audioPlayer != null && message.Clip != null)
            {
                // Clip length plus a half-second pause; for example a 3.2 s clip waits 3.7 s.
                time = message.Clip.length + 0.5f;
                audioPlayer.clip = message.Clip;
                audioPlayer.Play();
            }
            else
            {
                // Without audio the wait is four words per second with a 2 s minimum: 12 words
                // wait 3 s, and 5 words would be 1.25 s and become 2 s.
                time = Mathf.Max(2.0f, GetWordCount(message.Text) / 4f);
            }
            

            if (message.show)
            {
                Text = message.Text;
            }
            else
            {
                Text = "";
            }

            // A message with show off still waits its full time before moving on.
            yield return new WaitForSeconds(time);
            if (_currentMessageGroup.MoveToNext())
            {
                StartCoroutine(StartNextMessageCoroutine());
            }
            else
            {
                StopNarration();
            }
        }
    }
}
