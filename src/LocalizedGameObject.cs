/*
 * Shows either the Greek or the English object, by the locale at Awake. The choice is made only
 * once, so a later change of locale leaves it as it is.
 */
using UnityEngine;

namespace Dalnoren
{
    public class LocalizedGameObject : MonoBehaviour
    {
        public GameObject greek;
        public GameObject english;
        
        void Awake()
        {
            if (Localization.Locale == Locale.Greek)
            {
                greek.SetActive(true);
                english.SetActive(false);
            }
            else
            {
                greek.SetActive(false);
                english.SetActive(true);
            }
        }
    }
}
