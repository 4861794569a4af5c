/*
 * Watches a child VideoPlayer and acts once it has started playing. Escape stops it and loads
 * `scene`. When it stops on its own and `automatic` is set, `enableThis` is switched on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Dalnoren
{
    public class EnableObjectAfterVideo : MonoBehaviour
    {
        private VideoPlayer _player;
        public bool automatic = true;
        public string scene;
        private bool _started;
        public GameObject enableThis;
        
        void Start()
        {
            _player = GetComponentInChildren<VideoPlayer>();
        }

        void Update()
        {
            // `_started` latches on the first frame the video is seen playing; that frame returns
            // early, so Escape or the end check can only act from the next frame on.
            if (_player.isPlaying && !_started)
            {
                _started = true;
                return;
            }

            if (_started && Input.GetKeyDown(KeyCode.Escape))
            {
                _player.Stop();
                SceneManager.LoadScene(scene);
            }

            // After the video ends this runs every frame, calling SetActive(true) again and again.
            if (_started && !_player.isPlaying && automatic)
            {
                enableThis.SetActive(true);
            }
        }
    }
}
