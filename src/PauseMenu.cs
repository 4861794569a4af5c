/*
 * Runs a pause overlay. While enabled, it pushes a blocker onto the scene's PostEffect and pops it
 * again when disabled. Close sets Time.timeScale back to 1 and hides the menu. Awake gives the No
 * button a reference to this menu.
 */
using UnityEngine;
using UnityEngine.Video;

namespace Dalnoren
{
    public class PauseMenu : MonoBehaviour
    {
        [SerializeField] private PauseNoButton noButton;
        
        private PostEffect _postEffect;
        [SerializeField] private VideoPlayer[] videos;
        [SerializeField] private AudioSource audioSource;
        private bool _shouldResumeAudio;
        
        public void Awake()
        {
            noButton.Init(this);
        }

        private void OnEnable()
        {
            // Passing true lets this find a PostEffect that is currently inactive.
            var postEffect = FindObjectOfType<PostEffect>(true);
            if (postEffect)
            {
                postEffect.PushEffectBlocker();
                // The found effect is kept, so OnDisable pops from the same object it pushed to
                // and each push is matched by one pop.
                _postEffect = postEffect;
                return;
            }
            _postEffect = null;
        }

        private void OnDisable()
        {
            if (_postEffect != null)
            {
                _postEffect.PopEffectBlocker();
            }
        }

        public void Close()
        {
            Time.timeScale = 1;
            // Deactivating the menu fires OnDisable, which removes the blocker.
            gameObject.SetActive(false);
        }
    }
}
