/*
 * Closes the pause menu when clicked. It needs PauseMenu to call Init first, which the menu does
 * in its Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Dalnoren
{
    public class PauseNoButton : AutoButton
    {
        private PauseMenu _menu;

        public void Init(PauseMenu menu)
        {
            _menu = menu;
        }

        protected override void OnClick()
        {
            _menu.Close();
        }
    }
}
