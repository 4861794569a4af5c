/*
 * Swaps a sprite between Greek and English versions. Every frame it writes the sprite for the
 * current locale to the SpriteRenderer, the UI Image, or both, depending on which flags are set.
 * Each component is looked up only on first use.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Dalnoren
{
    [System.Serializable]
    public class LocalizedImage : MonoBehaviour
    {
        [SerializeField] private Sprite greekImage;
        [SerializeField] private Sprite englishImage;
        public bool applyToSpriteRenderer;
        public bool applyToImage;
        
        public Sprite Image => Localization.Locale == Locale.Greek ? greekImage : englishImage;

        private SpriteRenderer _renderer;
        private Image _image;

        void Awake()
        {
            Refresh();
        }

        /// <summary>
        /// Refreshing every frame makes the sprite follow a change of locale at once, at the cost
        /// of a reassignment each frame.
        /// </summary>
        void Update()
        {
            Refresh();
        }

        private void Refresh()
        {
            if (applyToSpriteRenderer)
            {
                // The lazy lookup means a flag turned on after Awake still finds its component.
                if (_renderer == null)
                {
                    _renderer = GetComponent<SpriteRenderer>();
                }

                _renderer.sprite = Image;
            }

            // The two flags are independent, so both targets can be updated in the same frame.
            if (applyToImage)
            {
                if (_image == null)
                {
                    _image = GetComponent<Image>();
                }

                _image.sprite = Image;
            }
        }
    }
}
