/*
 * Plays the title audio clip in the current locale's language, Greek or English. The static flag
 * lets only the first Awake in a run play it, and Refresh can be called again to switch clips
 * after a locale change.
 */
using UnityEngine;

namespace Dalnoren
{
    public class TitleAudioPlayer : MonoBehaviour
    {
        private static bool s_firstTime = true;
        [SerializeField] AudioClip greek;
        [SerializeField] AudioClip english;
        
        private void Awake()
        {
            if (!s_firstTime)
            {
                return;
            }

            s_firstTime = false;

            Refresh();
        }

        public void Refresh()
        {
            var source = GetComponent<AudioSource>();
            var clip = Localization.Locale == Locale.Greek ? greek : english;

            // Playback restarts only when the clip changes, so a refresh with the same locale
            // leaves the audio running.
            if (clip != source.clip)
            {
                source.clip = clip;
                source.Play();
            }
        }
    }
}
