/*
 * Scene tests for videos and the buttons around them. Each test loads a small scene and sets
 * VideoPlayer lengths directly. It then advances time with Seconds or Frames, or sends clicks and
 * key presses, and checks the active scene, player state or clip. BuildIntro and Recipe set up the
 * video scripts. Button adds the Image and Button a UI script is clicked through before adding the
 * script itself. Localization.Locale is set before the clicks whose clip depends on the language.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 19: videos that lead on to a scene, recipe video buttons and audio buttons.</summary>
    public class VideoTests : SceneTest
    {
        /// <summary>
        /// The player created by the latest BuildIntro, kept so the stop time can be read back.
        /// </summary>
        VideoPlayer _video;

        ChangeSceneAfterVideo BuildIntro(bool automatic = true, double stopAt = 1)
        {
            ChangeSceneAfterVideo intro = null;
            Load(() =>
            {
                var go = Go("Intro Video");
                intro = go.AddComponent<ChangeSceneAfterVideo>();
                intro.automatic = automatic;
                intro.stopAt = stopAt;
                intro.scene = "Next";
                // The length is written to the m_Length field by name. With 2 s, the scene should
                // change between 1.9 s and 2.1 s.
                _video = Add<VideoPlayer>(Go("Player", go), ("m_Length", 2.0));
            });
            return intro;
        }

        static VideoPlayer Player(string name, GameObject parent, double length = 2)
        {
            var player = Go(name, parent).AddComponent<VideoPlayer>();
            // playOnAwake is off here, so only RecipeVideo's own playOnAwake decides which video
            // starts.
            player.playOnAwake = false;
            player.length = length;
            return player;
        }

        static RecipeVideo Recipe(string name, bool playOnAwake)
        {
            var go = Go(name);
            var recipe = go.AddComponent<RecipeVideo>();
            recipe.greek = Player("Greek", go);
            recipe.english = Player("English", go);
            recipe.playOnAwake = playOnAwake;
            return recipe;
        }

        static T Button<T>(string name, params (string field, object value)[] fields) where T : Component
        {
            var go = Go(name);
            go.AddComponent<Image>();
            go.AddComponent<Button>();
            // The Image and Button are added before the script, so the script's GameObject is
            // clickable by the time it is set up.
            return Add<T>(go, fields);
        }

        [Fact]
        public void VideoLeavesForItsSceneWhenItEnds()
        {
            BuildIntro();
            Seconds(1.9f);
            Assert.Equal("Test", ActiveScene);
            Seconds(0.2f);
            Assert.Equal("Next", ActiveScene);
        }

        [Fact]
        public void WithoutAutomaticTheVideoHoldsAtStopAtUntilAClick()
        {
            // With stopAt 0.5 and a length of 2, the player is found paused at time 1.0. It waits
            // there rather than changing scene.
            BuildIntro(automatic: false, stopAt: 0.5);
            Seconds(1.5f);
            Assert.Equal("Test", ActiveScene);
            Assert.False(_video.isPlaying);
            Assert.Equal(1.0, _video.time);

            // A right-button press does not continue. A left-button press loads the scene within
            // two frames.
            Input.SetMouseButton(1, true);
            Frames(2);
            Assert.Equal("Test", ActiveScene);
            Input.SetMouseButton(0, true);
            Frames(2);
            Assert.Equal("Next", ActiveScene);
        }

        [Fact]
        public void ReturnSkipsTheVideo()
        {
            BuildIntro(automatic: false);
            Seconds(0.5f);
            // Return skips to the scene even in non-automatic mode, well before the video ends.
            Press(KeyCode.Return);
            Host.Frame();
            Assert.Equal("Next", ActiveScene);
        }

        [Fact]
        public void EnableObjectAfterVideoShowsItsObjectAtTheEndAndEscapeSkips()
        {
            GameObject menu = null;
            void Build() => Load(() =>
            {
                menu = Go("Menu");
                var go = Go("Recipe Video");
                Add<EnableObjectAfterVideo>(go, ("enableThis", menu), ("scene", "Landing Page"));
                Add<VideoPlayer>(Go("Player", go), ("m_Length", 2.0));
                // The menu is deactivated after both components are added. It is shown only when
                // the video ends, not during setup.
                menu.SetActive(false);
            });

            Build();
            Seconds(1.9f);
            Assert.False(menu.activeSelf);
            Seconds(0.2f);
            Assert.True(menu.activeSelf);
            // At the end the object is shown but the scene stays. Escape instead leaves for the
            // scene field.
            Assert.Equal("Test", ActiveScene);

            Build();
            Seconds(0.5f);
            Press(KeyCode.Escape);
            Host.Frame();
            Assert.Equal("Landing Page", ActiveScene);
        }

        [Fact]
        public void RecipeVideoButtonSwitchesObjectsAndPlaysButNotOverTheOtherVideo()
        {
            RecipeVideo intro = null, recipe = null;
            GameObject panel = null, menu = null;
            RecipeVideoButton button = null;
            Load(() =>
            {
                intro = Recipe("Intro", playOnAwake: true);
                recipe = Recipe("Recipe", playOnAwake: false);
                panel = Go("Video Panel");
                menu = Go("Menu");
                button = Button<RecipeVideoButton>("Watch", ("enableThese", new[] { panel }), ("disableThese", new[] { menu }),
                    ("playThis", recipe), ("waitForThisVideo", intro));
                panel.SetActive(false);
            });

            // The first click happens while the intro is still playing. It switches the panel and
            // menu but does not start the recipe video.
            Host.Click(button.gameObject);
            Host.Frame();
            Assert.True(panel.activeSelf);
            Assert.False(menu.activeSelf);
            Assert.False(recipe.Player.isPlaying);

            // The intro is 2 s long. Once it has stopped, a second click starts the recipe within
            // 10 frames.
            Seconds(2);
            Assert.False(intro.Player.isPlaying);
            Host.Click(button.gameObject);
            Frames(10);
            Assert.True(recipe.Player.isPlaying);
        }

        [Fact]
        public void BreadMethodPlayButtonPlaysAndPausesTheClipOfTheLanguage()
        {
            Localization.Locale = Locale.English;
            Sprite stop = new Sprite(), resume = new Sprite();
            AudioClip greek = GameRig.Clip("el", 5), english = GameRig.Clip("en", 5);
            AudioSource source = null;
            BreadMethodPlayButton button = null;
            Load(() =>
            {
                source = Go("Voice").AddComponent<AudioSource>();
                button = Button<BreadMethodPlayButton>("Play", ("stopImage", stop), ("resumeImage", resume),
                    ("greekMessage", greek), ("englishMessage", english), ("source", source));
            });
            var image = button.GetComponent<Image>();

            // Each click toggles playback. Playing shows the stop sprite, and pausing shows the
            // resume sprite.
            Host.Click(button.gameObject);
            Assert.Same(english, source.clip);
            Assert.True(source.isPlaying);
            Assert.Same(stop, image.sprite);
            Host.Click(button.gameObject);
            Assert.False(source.isPlaying);
            Assert.Same(resume, image.sprite);

            Host.Click(button.gameObject);
            // Disabling the button while it plays stops the voice and resets the sprite to resume.
            button.gameObject.SetActive(false);
            Assert.False(source.isPlaying);
            Assert.Same(resume, image.sprite);
            // The clip is chosen again at click time, so after the locale changes the next click
            // plays the Greek clip.
            Localization.Locale = Locale.Greek;
            button.gameObject.SetActive(true);
            Host.Click(button.gameObject);
            Assert.Same(greek, source.clip);
            Assert.True(source.isPlaying);
        }

        [Fact]
        public void AudioAndSceneButtonsAndTheTimer()
        {
            AudioSource source = null;
            PlayAudioButton play = null;
            BreadMethodButton bread = null;
            Load(() =>
            {
                source = Go("Audio").AddComponent<AudioSource>();
                source.clip = Clip(3);
                play = Button<PlayAudioButton>("Listen", ("source", source));
                bread = Button<BreadMethodButton>("Bread");
            });
            Host.Click(play.gameObject);
            Assert.True(source.isPlaying);
            Host.Click(bread.gameObject);
            Host.Frame();
            // BreadMethodButton loads its scene by the path shown here.
            Assert.Equal("Scenes/Bread Method", ActiveScene);

            // ChangeSceneSeconds with its defaults leaves for Game 3 between 1.9 s and 2.1 s after
            // load.
            Load(() => Go("Timer").AddComponent<ChangeSceneSeconds>());
            Seconds(1.9f);
            Assert.Equal("Test", ActiveScene);
            Seconds(0.2f);
            Assert.Equal("Game 3", ActiveScene);
        }
    }
}
