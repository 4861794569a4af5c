/*
 * Keeps a TextMeshPro text in the current language. Start writes the first text. Update rewrites
 * it only when the locale differs from the one last seen, so an unchanged frame does no work.
 */
using TMPro;
using UnityEngine;

namespace Dalnoren
{
    public class LocalizedTMP : MonoBehaviour
    {
        private TMP_Text _text;
        public string greek;
        public string english;
        private Locale _savedLocale;
        
        void Awake()
        {
            _text = GetComponent<TMP_Text>();
            // The locale seen at Awake is stored, so the first Update sees no change and Start's
            // Refresh sets the initial text.
            _savedLocale = Localization.Locale;
        }

        // Start is called before the first frame update
        void Start()
        {
            Refresh();
        }

        // Update is called once per frame
        void Update()
        {
            if (_savedLocale != Localization.Locale)
            {
                _savedLocale = Localization.Locale;
                Refresh();
            }
        }

        private void Refresh()
        {
            _text.text =  Localization.Locale == Locale.Greek ? greek : english;
        }
    }
}
