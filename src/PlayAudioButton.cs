/*
 * Plays an assigned AudioSource each time the Button on this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Dalnoren
{
    public class PlayAudioButton : MonoBehaviour
    {
        public AudioSource source;
        private Button _button;
        
        void Awake()
        {
            _button = GetComponent<Button>();
            // The listener is added once, in Awake, so every click restarts the clip from its
            // start.
            _button.onClick.AddListener(() => { source.Play(); });

        }
    }
}
