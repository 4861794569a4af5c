/*
 * Tests the landing page's two sliding panels and the level-progress gate on scene buttons.
 * BuildLandingPage loads a "Landing Page" scene with a title panel holding a start button and a
 * levels panel, marked to start outside, that holds a back button. RegisterScenes registers a menu
 * of level buttons plus two level scenes, each with a SceneLoader that marks progress and a Home
 * button back to the menu. The tests set or read Preferences.LevelProgress, click through Host,
 * advance frames or seconds, and check the active scene, panel positions and whether buttons are
 * interactable.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Jobs 3 and 4: the landing page's panels, and the level progress that unlocks scenes.</summary>
    public class LandingPageTests : SceneTest
    {
        /// <summary>
        /// 2 * 1920 is integer math giving 3840, and dividing by 108f makes the result a float of
        /// about 35.56 world units. The panels slide by this distance.
        /// </summary>
        const float TwoScreenWidths = 2 * 1920 / 108f;

        LandingPageStartButton _start;
        LandingPageGoBackButton _back;
        Transform _title, _levels;

        void BuildLandingPage()
        {
            Load(() =>
            {
                MainCamera();
                var canvas = Go("Canvas", null, typeof(RectTransform));
                _title = Go("Title Panel", canvas).transform;
                _title.position = new Vector3(0, 1, 0);
                _title.gameObject.AddComponent<LandingPageMovableGroup>();
                _levels = Go("Levels Panel", canvas).transform;
                _levels.position = new Vector3(0, -1, 0);
                _levels.gameObject.AddComponent<LandingPageMovableGroup>().startOutside = true;
                _start = GameRig.Button<LandingPageStartButton>("Start", _title.gameObject);
                _back = GameRig.Button<LandingPageGoBackButton>("Back", _levels.gameObject);
            }, "Landing Page");
        }

        /// <summary>
        /// LevelProgress is not set first, and Start leads to Intro Video after one frame; the next
        /// test sets Game1 and gets the panel slide instead.
        /// </summary>
        [Fact]
        public void StartPlaysTheIntroOnAFreshStart()
        {
            BuildLandingPage();
            Host.Click(_start.gameObject);
            Host.Frame();
            Assert.Equal("Intro Video", ActiveScene);
        }

        [Fact]
        public void StartSlidesThePanelsOverAndBackReturnsThem()
        {
            Preferences.LevelProgress = Preferences.Progress.Game1;
            BuildLandingPage();
            // The levels panel, marked startOutside, begins one full offset to the left at
            // -TwoScreenWidths.
            Assert.Equal(-TwoScreenWidths, _levels.position.x, 3);

            Host.Click(_start.gameObject);
            // Halfway through the 0.5 s this test waits, the title is past the midpoint but short
            // of its target. After the full 0.5 s the title sits at +TwoScreenWidths and the
            // levels panel at 0, both keep their y, and no scene has been loaded.
            Seconds(0.25f);
            Assert.InRange(_title.position.x, TwoScreenWidths / 2, TwoScreenWidths - 1);
            Seconds(0.25f);
            Assert.Equal("Landing Page", ActiveScene);
            Assert.Equal(TwoScreenWidths, _title.position.x, 3);
            Assert.Equal(1, _title.position.y, 3);
            Assert.Equal(0, _levels.position.x, 3);
            Assert.Equal(-1, _levels.position.y, 3);

            // Back reverses the slide in the same 0.5 s and puts both panels at their starting x.
            Host.Click(_back.gameObject);
            Seconds(0.5f);
            Assert.Equal(0, _title.position.x, 3);
            Assert.Equal(-TwoScreenWidths, _levels.position.x, 3);
        }

        /// <summary>
        /// These fields are filled each time the Menu scene loads, so they always refer to the
        /// buttons of the latest load.
        /// </summary>
        GoToSceneButton _game1, _game2, _game3, _blank;

        void RegisterScenes()
        {
            Host.Scene("Menu", () =>
            {
                var canvas = Go("Canvas", null, typeof(RectTransform));
                _game1 = LevelButton("Game 1", Preferences.Progress.None, canvas);
                _game2 = LevelButton("Game 2", Preferences.Progress.Game2, canvas);
                _game3 = LevelButton("Game 3", Preferences.Progress.Game3, canvas);
                // The blank button's scene name is a single space with no progress requirement;
                // the last test clicks it to show that it loads nothing.
                _blank = LevelButton(" ", Preferences.Progress.None, canvas);
            });
            // Only Game 1 and Game 2 are registered as scenes, marking Game1 and Game2 progress;
            // the Game 3 button is only checked for being locked.
            Level("Game 1", Preferences.Progress.Game1);
            Level("Game 2", Preferences.Progress.Game2);
        }

        static GoToSceneButton LevelButton(string scene, Preferences.Progress availableAfter, GameObject canvas)
        {
            var button = GameRig.Button<GoToSceneButton>(scene, canvas);
            button.scene = scene;
            button.availableAfter = availableAfter;
            return button;
        }

        /// <summary>
        /// Each level scene gets a SceneLoader carrying its markProgress value and a Home button
        /// pointed at "Menu".
        /// </summary>
        static void Level(string name, Preferences.Progress marks) => Host.Scene(name, () =>
        {
            Add<SceneLoader>(Go("Scene Loader"), ("markProgress", marks));
            var home = GameRig.Button<GoToSceneButtonInGame>("Home", Go("Canvas", null, typeof(RectTransform)));
            Host.Set(home, "scene", "Menu");
        });

        static void ClickHome()
        {
            // Clicks the Home button of the level that is loaded, then steps one frame so the
            // scene change takes effect before the caller checks ActiveScene.
            Host.Click(Object.FindObjectOfType<GoToSceneButtonInGame>().gameObject);
            Host.Frame();
        }

        /// <summary>
        /// Reads the interactable flag of the Unity Button on the same object as the AutoButton.
        /// </summary>
        static bool Interactable(AutoButton button) => button.GetComponent<Button>().interactable;

        [Fact]
        public void ProgressUnlocksLevelsAndNeverGoesBack()
        {
            // Opening Game 2 marks Game2 progress. That unlocks the Game 2 button, which needs
            // Game2, but not the Game 3 button, which needs Game3.
            RegisterScenes();
            Open("Game 2");
            ClickHome();
            Assert.Equal("Menu", ActiveScene);
            Assert.True(Interactable(_game2));
            Assert.False(Interactable(_game3));

            // Game 1 marks only Game1, yet LevelProgress stays at Game2 afterwards, so progress
            // rises and never drops.
            Host.Click(_game1.gameObject);
            Host.Frame();
            Assert.Equal("Game 1", ActiveScene);
            Assert.Equal(Preferences.Progress.Game2, Preferences.LevelProgress);
            ClickHome();
            Assert.True(Interactable(_game2));

            Host.Click(_game2.gameObject);
            Host.Frame();
            Assert.Equal("Game 2", ActiveScene);
        }

        [Fact]
        public void LockedOrBlankLevelButtonsLoadNothing()
        {
            RegisterScenes();
            Open("Menu");
            // With no level played, Game 1, which needs None, is usable and Game 2 is not.
            // Clicking the locked button and the blank one still leaves the menu open.
            Assert.True(Interactable(_game1));
            Assert.False(Interactable(_game2));
            Host.Click(_game2.gameObject);
            Host.Click(_blank.gameObject);
            Host.Frame();
            Assert.Equal("Menu", ActiveScene);
        }
    }
}
