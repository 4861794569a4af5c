/*
 * Ties a parent AutoButton's interactability to this object's active state. Awake deactivates the
 * object at once, which disables the button; activating it later enables the button.
 */
using Dalnoren;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Dalnoren
{
    public class HomeButtonEnabler : MonoBehaviour
    {
        private AutoButton _button;

        void Awake()
        {
            _button = GetComponentInParent<AutoButton>();
            // Deactivating here fires OnDisable, so the button starts out non-interactable.
            gameObject.SetActive(false);
        }

        void OnEnable()
        {
            _button.IsInteractable = true;
        }

        void OnDisable()
        {
            _button.IsInteractable = false;
        }
    }
}
