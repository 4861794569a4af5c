using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// Opens the pause menu on click; Escape toggles it while the button is interactable.
    /// </summary>
    public class BackHomeButton : AutoButton
    {
        [SerializeField] private PauseMenu pauseMenu;

        void Show()
        {
            if (pauseMenu != null)
                pauseMenu.gameObject.SetActive(true);
        }

        void Hide()
        {
            if (pauseMenu != null)
                pauseMenu.gameObject.SetActive(false);
        }

        void Update()
        {
            // pauseMenu is dereferenced here without the null check that Show and Hide make.
            if (IsInteractable && Input.GetKeyDown(KeyCode.Escape))
            {
                if (pauseMenu.isActiveAndEnabled)
                {
                    Hide();
                }
                else
                {
                    Show();
                }
            }
        }

        protected override void OnClick()
        {
            Show();
        }
    }
}
