/*
 * Holds a Greek and an English message with a matching audio clip for each. Each read returns the
 * one that matches the current Localization.Locale.
 */
using UnityEngine;

namespace Dalnoren
{
    public class LocalizedGroup : MonoBehaviour
    {
        [SerializeField, TextArea(3,6)] private string greekMessage;
        [SerializeField] private AudioClip greekClip;
        [SerializeField, TextArea(3,6)] private string englishMessage;
        [SerializeField] private AudioClip englishClip;

        /// <summary>
        /// Both properties re-check the locale on every read, so callers get the current language
        /// without keeping any state.
        /// </summary>
        public string Message => Localization.Locale == Locale.Greek ? greekMessage : englishMessage;

        public AudioClip Clip => Localization.Locale == Locale.Greek ? greekClip : englishClip;
    }
}
