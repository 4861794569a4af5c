using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// Holds the current locale across scenes. The instance is created on demand if none exists.
    /// </summary>
    public class Localization : MonoBehaviour
    {
        [SerializeField] private Locale current;
        private static Localization _instance;

        private static Localization Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                // A lazy lookup can create or find the instance before its own Awake runs. That
                // Awake then finds itself in _instance and keeps itself.
                _instance = FindObjectOfType<Localization>();
                if (_instance != null)
                {
                    return _instance;
                }

                var go = new GameObject("GameLocale");
                _instance = go.AddComponent<Localization>();
                return _instance;
            }
        }

        public static Locale Locale
        {
            get { return Instance.current;}
            set { Instance.current = value;}
        }
        
        void Awake()
        {
            if (_instance != null && _instance != this)
            {
                // Only the component is destroyed, so a duplicate's GameObject stays in the scene.
                Destroy(this);
                return;
            }

            // The first instance loads the saved locale.
            Locale = Preferences.Locale;

            DontDestroyOnLoad(this);
        }
    }
}
