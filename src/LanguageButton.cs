/*
 * Selects a game language and highlights the selected button. A click sets Localization.Locale,
 * saves it to Preferences, and refreshes both this button and its paired button, so only the
 * selected one shows its background.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Dalnoren
{
    public class LanguageButton : MonoBehaviour
    {
        public Locale language;
        public Image background;
        public LanguageButton otherButton;
        public TitleAudioPlayer audioPlayer;

        [SerializeField, HideInInspector] private Button myButton;
        
        private void Refresh()
        {
            background.enabled = Localization.Locale == language;
            // The title audio player is refreshed along with the highlight, so it can follow the
            // new locale.
            audioPlayer.Refresh();
        }

        void Awake()
        {
            myButton = GetComponent<Button>();
            // Refreshing the paired button as well turns off its highlight, since only one locale
            // can match.
            myButton.onClick.AddListener(() =>
            {
                Localization.Locale = language;
                Preferences.Locale = Localization.Locale;
                Refresh();
                otherButton.Refresh();
            });
        }

        void Start()
        {
            // Running Refresh in Start shows the highlight for the saved locale before any click.
            Refresh();
        }
    }
}
