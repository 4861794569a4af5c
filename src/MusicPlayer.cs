/*
 * Keeps a single background music player alive across scene loads. The first instance plays its
 * AudioSource and is marked DontDestroyOnLoad. Any later one destroys its own object and unmutes
 * the surviving player. The static Pause and Resume calls mute and unmute, so the track keeps its
 * position.
 */
using UnityEngine;

namespace Dalnoren
{
    public class MusicPlayer : MonoBehaviour
    {
        private AudioSource _source;
        private static MusicPlayer _instance;

        void Awake()
        {
            if (_instance != null)
            {
                // A duplicate from a newly loaded scene is removed, and the survivor is unmuted,
                // so loading such a scene undoes an earlier Pause.
                Destroy(gameObject);
                _instance._source.mute = false;
            }
            else
            {
                _instance = this;
                _source = GetComponent<AudioSource>();
                _source.Play();
                DontDestroyOnLoad(gameObject);
            }
        }

        private static MusicPlayer Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<MusicPlayer>();
                }

                return _instance;
            }
        }

        public static void Resume()
        {
            // With no player in the scene, Pause and Resume do nothing.
            if (Instance != null)
            {
                Instance._source.mute = false;
            }
        }

        public static void Pause()
        {
            if (Instance != null)
            {
                Instance._source.mute = true;
            }
        }
    }
}
