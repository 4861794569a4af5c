/*
 * Wraps the sibling LocalizedGroup and exposes its message and clip; show tells MessagePlayer
 * whether to display the text or only play the message.
 */
using UnityEngine;

namespace Dalnoren.Narration
{
    [RequireComponent(typeof(LocalizedGroup))]
    public class Message : MonoBehaviour
    {
        [SerializeField][HideInInspector] private LocalizedGroup group;
        public bool show = true;
        public string Text => group.Message;
        public AudioClip Clip => group.Clip;

        private void Awake()
        {
            group = GetComponent<LocalizedGroup>();
        }
    }
}
