/*
 * Tests the language choice and the content that follows it. BuildLanguageMenu loads two
 * cross-linked LanguageButtons sharing one TitleAudioPlayer, optionally with a poster placed ahead
 * of a scene Localization. The first test picks English and rebuilds to check that the choice is
 * saved and restored. BuildContent loads one of each localized kind: text, sprite, UI image,
 * object pair, narrated line, tooltip, area label and recipe video. AssertShows then checks every
 * one against a single language, including those that need narration or pointer frames. The static
 * Localization.Locale carries the language from one build to the next.
 */
using Dalnoren.Game;
using Dalnoren.Narration;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Jobs 1 and 2: choosing the language, and the content that follows it.</summary>
    public class LocalizationTests : SceneTest
    {
        LanguageButton _greek, _english;
        AudioSource _title;
        /// <summary>
        /// The clips are created once per test instance and reused by every build, so Assert.Same
        /// can tell which one the player picked.
        /// </summary>
        readonly AudioClip _greekTitle = GameRig.Clip("title el", 10), _englishTitle = GameRig.Clip("title en", 10);

        void BuildLanguageMenu(bool sceneLocale = false)
        {
            Load(() =>
            {
                // The poster reads the language in its Awake, before the scene's Localization awakes.
                if (sceneLocale) Add<LocalizedImage>(Go("Poster", null, typeof(SpriteRenderer)), ("applyToSpriteRenderer", true));
                var title = Go("Title Audio", null, typeof(AudioSource));
                _title = title.GetComponent<AudioSource>();
                var player = Add<TitleAudioPlayer>(title, ("greek", _greekTitle), ("english", _englishTitle));
                _greek = LanguageButton("Greek", Locale.Greek, player);
                _english = LanguageButton("English", Locale.English, player);
                // otherButton links the pair; the tests show that choosing one turns off the
                // other's background.
                _greek.otherButton = _english;
                _english.otherButton = _greek;
                // The Localization component is added after the poster, so the poster's Awake runs
                // first.
                if (sceneLocale) Go("Locale").AddComponent<Localization>();
            });
        }

        static LanguageButton LanguageButton(string name, Locale language, TitleAudioPlayer player)
        {
            // background is a child Image named after the button with " Highlight"; its enabled
            // flag is what the tests treat as the highlight.
            var go = Go(name, null, typeof(Image), typeof(Button));
            var button = go.AddComponent<LanguageButton>();
            button.language = language;
            button.background = Go(name + " Highlight", go, typeof(Image)).GetComponent<Image>();
            button.audioPlayer = player;
            return button;
        }

        [Fact]
        public void ChosenLanguageIsHighlightedHeardAndRestoredOnTheNextStart()
        {
            BuildLanguageMenu();
            // On the first build Greek is highlighted and the Greek title clip is loaded.
            Assert.True(_greek.background.enabled);
            Assert.False(_english.background.enabled);
            Assert.Same(_greekTitle, _title.clip);

            // One click sets both Localization.Locale and Preferences.Locale, moves the highlight,
            // and assigns and starts the English title clip.
            Host.Click(_english.gameObject);
            Assert.Equal(Locale.English, Localization.Locale);
            Assert.Equal(Locale.English, Preferences.Locale);
            Assert.True(_english.background.enabled);
            Assert.False(_greek.background.enabled);
            Assert.Same(_englishTitle, _title.clip);
            Assert.True(_title.isPlaying);

            // Destroying the Localization object first means the rebuild cannot reuse the old
            // component and has to come up in English by itself.
            Object.DestroyImmediate(Object.FindObjectOfType<Localization>().gameObject);
            BuildLanguageMenu();
            Assert.Equal(Locale.English, Localization.Locale);
            Assert.True(_english.background.enabled);
            Assert.False(_greek.background.enabled);
            Assert.Same(_englishTitle, _title.clip);

            // A Localization in the scene loads the saved language though a script read it first.
            Object.DestroyImmediate(Object.FindObjectOfType<Localization>().gameObject);
            BuildLanguageMenu(sceneLocale: true);
            Assert.True(_english.background.enabled);

            // Only the first title player plays on its own.
            Load(() => _title = Add<TitleAudioPlayer>(Go("Title Audio", null, typeof(AudioSource)),
                ("greek", _greekTitle), ("english", _englishTitle)).GetComponent<AudioSource>());
            // The second player's AudioSource gets no clip at all, not just a stopped one.
            Assert.Null(_title.clip);
        }

        GameRig _rig;
        TMP_Text _heading, _label;
        SpriteRenderer _poster;
        Image _sign;
        LocalizedGameObject _board;
        MessageGroup _story;
        RecipeVideo _recipe;
        /// <summary>
        /// Both builds share these sprites and voices, so Assert.Same identifies which language's
        /// variant was applied.
        /// </summary>
        readonly Sprite _greekSprite = new Sprite(), _englishSprite = new Sprite();
        readonly AudioClip _greekVoice = GameRig.Clip("voice el", 3), _englishVoice = GameRig.Clip("voice en", 3);

        void BuildContent()
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                var heading = Go("Heading", _rig.Canvas);
                _heading = heading.AddComponent<TextMeshProUGUI>();
                // The heading's TextMeshProUGUI gets its text only through LocalizedTMP.
                Add<LocalizedTMP>(heading, ("greek", "Το ψωμί"), ("english", "The bread"));

                var poster = Go("Poster", null, typeof(SpriteRenderer));
                _poster = poster.GetComponent<SpriteRenderer>();
                // The same two sprites are applied once to a SpriteRenderer and once to a UI
                // Image, each chosen by its own apply flag.
                Add<LocalizedImage>(poster, ("greekImage", _greekSprite), ("englishImage", _englishSprite), ("applyToSpriteRenderer", true));
                var sign = Go("Sign", _rig.Canvas, typeof(Image));
                _sign = sign.GetComponent<Image>();
                Add<LocalizedImage>(sign, ("greekImage", _greekSprite), ("englishImage", _englishSprite), ("applyToImage", true));

                var board = Go("Board");
                // Board has one child per language, and only the child matching the current
                // language is expected to be active.
                _board = Add<LocalizedGameObject>(board, ("greek", Go("Board el", board)), ("english", Go("Board en", board)));

                var story = Go("Story");
                _story = story.AddComponent<MessageGroup>();
                var line = Go("Line", story);
                // LocalizedGroup pairs a text and a voice clip for each language, and the Message
                // on the same object makes the line playable as part of the story group.
                Add<LocalizedGroup>(line, ("greekMessage", "Καλημέρα"), ("greekClip", _greekVoice),
                    ("englishMessage", "Good morning"), ("englishClip", _englishVoice));
                line.AddComponent<Message>();

                var jug = Go("Jug", null, typeof(BoxCollider2D));
                jug.transform.position = new Vector3(-3, 0, 0);
                Add<TooltipProvider>(jug, ("greek", "Κανάτα"), ("english", "Jug"));

                var store = Go("Store", null, typeof(BoxCollider2D));
                store.transform.position = new Vector3(3, 0, 0);
                _label = Go("Store Label", _rig.Canvas).AddComponent<TextMeshProUGUI>();
                Add<LabeledArea>(store, ("uiTextObject", _label), ("greek", "Αποθήκη"), ("english", "Storeroom"));

                var recipe = Go("Recipe");
                // With playOnAwake set, the child video matching the language is expected to be
                // both active and playing.
                _recipe = Add<RecipeVideo>(recipe, ("greek", Video("Recipe el", recipe)), ("english", Video("Recipe en", recipe)), ("playOnAwake", true));
            });
        }

        /// <summary>
        /// Each player has playOnAwake off and a length of 60, so any playback seen in the tests
        /// comes from RecipeVideo.
        /// </summary>
        static VideoPlayer Video(string name, GameObject parent)
        {
            var video = Go(name, parent).AddComponent<VideoPlayer>();
            video.playOnAwake = false;
            video.length = 60;
            return video;
        }

        void AssertShows(bool greek)
        {
            Assert.Equal(greek ? "Το ψωμί" : "The bread", _heading.text);
            Assert.Same(greek ? _greekSprite : _englishSprite, _poster.sprite);
            Assert.Same(greek ? _greekSprite : _englishSprite, _sign.sprite);
            Assert.Equal(greek, _board.greek.activeSelf);
            Assert.Equal(!greek, _board.english.activeSelf);
            Assert.Equal(greek, _recipe.greek.gameObject.activeSelf);
            Assert.Equal(!greek, _recipe.english.gameObject.activeSelf);
            Assert.True((greek ? _recipe.greek : _recipe.english).isPlaying);

            // Playing the story sets the caption and the narrator's clip at once, without waiting
            // frames.
            _rig.Narrator.Play(_story);
            Assert.Equal(greek ? "Καλημέρα" : "Good morning", _rig.Caption.text);
            Assert.Same(greek ? _greekVoice : _englishVoice, _rig.Narrator.audioPlayer.clip);

            // The tooltip needs two frames of pointing to appear, while the area label is checked
            // after one.
            PointAt(-3, 0);
            Frames(2);
            Assert.Equal(greek ? "Κανάτα" : "Jug", _rig.Tooltip.GetComponent<TMP_Text>().text);
            PointAt(3, 0);
            Host.Frame();
            Assert.Equal(greek ? "Αποθήκη" : "Storeroom", _label.text);
        }

        [Fact]
        public void ContentShowsTheVariantOfTheCurrentLanguage()
        {
            BuildContent();
            AssertShows(greek: true);

            // Changing the language at runtime updates the loaded heading and poster within one
            // frame. The second build then checks that everything starts in English.
            Localization.Locale = Locale.English;
            Host.Frame();
            Assert.Equal("The bread", _heading.text);
            Assert.Same(_englishSprite, _poster.sprite);

            BuildContent();
            AssertShows(greek: false);
        }
    }
}
