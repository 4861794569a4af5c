/*
 * When clicked, activates and deactivates the listed game objects and plays one recipe video.
 * Update stops that same video on every frame in which a second video is prepared and playing, so
 * the second video takes precedence.
 */
using UnityEngine;

namespace Dalnoren
{
    public class RecipeVideoButton : AutoButton
    {
        int _stopCounter = -1;
        
        [SerializeField] GameObject[] enableThese;
        [SerializeField] GameObject[] disableThese;
        [SerializeField] RecipeVideo playThis;
        [SerializeField] RecipeVideo waitForThisVideo;

        protected override void OnClick()
        {
            if (_stopCounter > -1)
            {
                _stopCounter = -1;
            }
            foreach (var g in enableThese)
            {
                g.SetActive(true);
            }
            foreach (var c in disableThese)
            {
                c.SetActive(false);
            }
            playThis.Player.Play();
        }

        protected override void OnEnable()
        {
            _stopCounter = 2;
        }
        
        private void Update()
        {
            // Checked every frame, so clicking while the other video plays starts this one only
            // until the next Update check stops it again.
            if (waitForThisVideo.Player.isPrepared && waitForThisVideo.Player.isPlaying)
            {
                playThis.Player.Stop();
            }
        }
    }
}
