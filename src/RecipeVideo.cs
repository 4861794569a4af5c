/*
 * Picks the Greek or English video player by the current locale at Awake, hides the other player's
 * game object, and starts the chosen one if playOnAwake is set. Other components reach the chosen
 * player through Player.
 */
using UnityEngine;
using UnityEngine.Video;

namespace Dalnoren
{
    public class RecipeVideo : MonoBehaviour
    {
        public VideoPlayer greek;
        public VideoPlayer english;
        
        private VideoPlayer _player;
        public bool playOnAwake;
        /// <summary>
        /// Null until Awake has run, so callers must not read it earlier.
        /// </summary>
        public VideoPlayer Player => _player;

        private void Awake()
        {
            if (Localization.Locale == Locale.Greek)
            {
                _player = greek;
                english.gameObject.SetActive(false);
            }
            else
            {
                _player = english;
                greek.gameObject.SetActive(false);
            }
            if (playOnAwake)
            {
                Player.Play();
            }
        }
    }
}
