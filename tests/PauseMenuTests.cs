/*
 * Drives the home button, the pause menu and the camera's PostEffect through clicks and Escape
 * presses. It checks which inputs open or close the menu and when the post effect comes back on.
 * Build puts the PauseMenu into the home button's pauseMenu field and hangs a HomeButtonEnabler
 * object under the button. The tests toggle that object to allow or block the menu.
 */
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 18: the home button, the pause menu and the post effect they block.</summary>
    public class PauseMenuTests : SceneTest
    {
        BackHomeButton _home;
        GameObject _enabler, _menu, _panel;
        PauseNoButton _no;
        PauseYesButton _yes;
        PostEffect _postEffect;

        /// <summary>
        /// Each call loads a new scene, so a test may call it twice. A later build overwrites every
        /// field except _postEffect and _panel when their flag is off.
        /// </summary>
        void Build(bool withPostEffect = true, bool withHelpPanel = false)
        {
            Load(() =>
            {
                var rig = GameRig.Build();
                if (withPostEffect) _postEffect = rig.Camera.gameObject.AddComponent<PostEffect>();
                _menu = Go("Pause Menu", rig.Canvas);
                _no = GameRig.Button<PauseNoButton>("No", _menu);
                _yes = GameRig.Button<PauseYesButton>("Yes", _menu);
                var menu = Add<PauseMenu>(_menu, ("noButton", _no));
                // The menu starts hidden, so every later open comes from the components under
                // test.
                _menu.SetActive(false);
                _home = GameRig.Button<BackHomeButton>("Home", rig.Canvas);
                Host.Set(_home, "pauseMenu", menu);
                _enabler = Go("Enabler", _home.gameObject);
                _enabler.AddComponent<HomeButtonEnabler>();
                if (withHelpPanel)
                {
                    _panel = Go("Help Panel", rig.Canvas);
                    Add<ScoreHelpPanel>(_panel, ("waitForClick", 1f));
                }
            });
        }

        [Fact]
        public void HomeOpensTheMenuOnlyWhileEnabledNoClosesItAndYesLeaves()
        {
            Build();
            // Until the enabler object is activated, neither this click nor Escape is expected to
            // show the menu.
            Host.Click(_home.gameObject);
            Press(KeyCode.Escape);
            Assert.False(_menu.activeSelf);

            _enabler.SetActive(true);
            Host.Click(_home.gameObject);
            Assert.True(_menu.activeSelf);
            Assert.False(_postEffect.enabled);
            // Time is zeroed first so that the next assertion proves No puts the time scale back
            // to 1.
            Time.timeScale = 0;
            Host.Click(_no.gameObject);
            Assert.False(_menu.activeSelf);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(_postEffect.enabled);

            Press(KeyCode.Escape);
            Assert.True(_menu.activeSelf);
            Press(KeyCode.Escape);
            Assert.False(_menu.activeSelf);
            _enabler.SetActive(false);
            Press(KeyCode.Escape);
            Assert.False(_menu.activeSelf);

            _enabler.SetActive(true);
            Host.Click(_home.gameObject);
            Host.Click(_yes.gameObject);
            Host.Frame();
            Assert.Equal("Landing Page", ActiveScene);
        }

        [Fact]
        public void PostEffectReturnsOnlyOnceMenuAndHelpPanelAreBothGone()
        {
            Build(withHelpPanel: true);
            Assert.False(_postEffect.enabled);
            _enabler.SetActive(true);
            Host.Click(_home.gameObject);
            Host.Click(_no.gameObject);
            Assert.False(_postEffect.enabled);
            // Seconds(1) runs ceil(60) + 1 = 61 frames of 1/60 s, just past the panel's one-second
            // waitForClick, so the following click can close it.
            Seconds(1);
            Input.SetMouseButton(0, true);
            Host.Frame();
            Input.SetMouseButton(0, false);
            Assert.False(_panel.activeSelf);
            Assert.True(_postEffect.enabled);

            // Rebuilding without a PostEffect checks that No still closes the menu when the camera
            // has none.
            Build(withPostEffect: false);
            _enabler.SetActive(true);
            Host.Click(_home.gameObject);
            Host.Click(_no.gameObject);
            Assert.False(_menu.activeSelf);
        }
    }
}
