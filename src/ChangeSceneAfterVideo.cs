/*
 * Loads the named scene once the child VideoPlayer reaches the normalized time stopAt, or at once
 * when Return is pressed. Update does nothing until the player is first seen playing. After that,
 * when playback has ended or passed stopAt, it either loads the scene immediately (when automatic
 * is set) or holds the video paused at stopAt until a left mouse click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace Dalnoren
{
    public class ChangeSceneAfterVideo : MonoBehaviour
    {
        private VideoPlayer _player;
        public bool automatic = true;
        public double stopAt = 1f;
        public string scene;
        private bool _started;

        void Start()
        {
            _player = GetComponentInChildren<VideoPlayer>();
        }

        private double NormalizedTime => _player.time / _player.length;

        void Update()
        {
            if (_player.isPlaying && !_started)
            {
                _started = true;
                return;
            }
            
            if (!_started)
                return;

            if (Input.GetKeyDown(KeyCode.Return))
            {
                _player.Stop();
                SceneManager.LoadScene(scene);
                return;
            }

            bool next = automatic || Input.GetMouseButtonDown(0);

            if (!_player.isPlaying || NormalizedTime >= stopAt)
            {
                if (next)
                {
                    SceneManager.LoadScene(scene);
                }
                else
                {
                    // Seeking back to stopAt pins the frame there; on the following frames
                    // isPlaying is false and the code waits for a click.
                    _player.time = stopAt * _player.length;
                    _player.Pause();
                }
            }
        }
    }
}
