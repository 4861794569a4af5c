/*
 * Opens the assigned pause menu by activating its GameObject when the button is clicked. While the
 * button is interactable, the Escape key toggles the menu instead. If no pause menu is assigned,
 * both actions do nothing.
 */
using UnityEngine;

namespace Dalnoren
{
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
            if (IsInteractable && Input.GetKeyDown(KeyCode.Escape))
            {
                // isActiveAndEnabled is false while the menu object is inactive, so Escape shows
                // the menu in that case and hides it otherwise.
                if (pauseMenu != null && pauseMenu.isActiveAndEnabled)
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
