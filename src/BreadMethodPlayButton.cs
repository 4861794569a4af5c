/*
 * A play/pause toggle for a localized audio message. Each click flips the playing flag, and
 * SelectImage swaps the sprite and plays or pauses the AudioSource to match. The first click after
 * enabling picks the Greek or English clip from the current locale and stops the source, so
 * playback starts from the beginning. Disabling pauses the audio and clears both flags, so the
 * clip is chosen again on the next use.
 */
using UnityEngine;

namespace Dalnoren
{
    public class BreadMethodPlayButton : AutoButton
    {
        private bool _isPlaying;
        [SerializeField] private Sprite stopImage;
        [SerializeField] private Sprite resumeImage;

        [SerializeField] private AudioClip greekMessage;
        [SerializeField] private AudioClip englishMessage;
        [SerializeField] private AudioSource source;

        private bool _isStarted;

        protected override void OnDisable()
        {
            base.OnDisable();
            source.Pause();
            _isPlaying = false;
            _isStarted = false;
            SelectImage();
        }
        
        void SelectImage()
        {
            if (_isPlaying)
            {
                Image.sprite = stopImage;
                source.Play();
            }
            else
            {
                Image.sprite = resumeImage;
                source.Pause();
            }
        }

        protected override void OnClick()
        {
            _isPlaying = !_isPlaying;

            if (!_isStarted)
            {
                source.clip = Localization.Locale == Locale.Greek ? greekMessage : englishMessage;
                _isStarted = true;
                source.Stop();
            }
            
            SelectImage();
        }
    }
}
