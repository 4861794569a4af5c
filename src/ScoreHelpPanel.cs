/*
 * Shows a help panel that closes itself after waitForSeconds, or on a left click once waitForClick
 * has passed, and activates the listed objects as it closes. While enabled, the panel holds a
 * blocker on the scene's PostEffect. The blocker is pushed on enable and popped on disable, so the
 * pushes and pops stay paired.
 */
using System.Collections;
using UnityEngine;

namespace Dalnoren
{
    public class ScoreHelpPanel : MonoBehaviour
    {
        [SerializeField] GameObject[] enableThese;
        public float waitForSeconds = 10f;
        public float waitForClick = 2f;
        
        private PostEffect _postEffect;
        private bool _canClickToHide;

        void Awake()
        {
            StartCoroutine(HideAfterAWhile());
            StartCoroutine(EnableClickToHideAfterAWhile());
            // This must be set in Awake, because OnEnable runs right after Awake and uses it.
            _postEffect = FindObjectOfType<PostEffect>();
        }

        private IEnumerator HideAfterAWhile()
        {
            yield return new WaitForSeconds(waitForSeconds);
            Hide();
        }

        private IEnumerator EnableClickToHideAfterAWhile()
        {
            yield return new WaitForSeconds(waitForClick);
            _canClickToHide = true;
        }

        private void OnEnable()
        {
            _postEffect.PushEffectBlocker();
        }

        private void OnDisable()
        {
            _postEffect.PopEffectBlocker();
        }

        private void Hide()
        {
            // Skips a second close once the panel is inactive, so enableThese are not activated
            // again.
            if (!gameObject.activeSelf)
            {
                return;
            }

            if (enableThese != null)
            {
                foreach (var enableThis in enableThese)
                {
                    if (enableThis != null)
                    {
                        enableThis.SetActive(true);
                    }
                }
            }

            // Deactivating runs OnDisable, which pops the blocker, and stops both coroutines.
            // Enabling the panel again pushes a blocker but does not restart the timers, since
            // Awake runs only once.
            gameObject.SetActive(false);
        }

        void Update()
        {
            if (_canClickToHide && Input.GetMouseButtonDown(0))
            {
                Hide();
            }
        }
    }
}
