/*
 * Scene tests for scoring and its feedback. Build loads a scene with a GameRig whose maximum score
 * is 6, and sets up the rig's ScorePop as a template with a fixed position, offset, velocity and
 * colours. Each test calls ScoreCounter.AddScore or an effects method, then advances time with
 * Seconds or Host.Frame and checks text, colour, position or the active scene. PopClones separates
 * the pops spawned for each score change from that template. The help panel and flashing score
 * tests build their own scenes, since they need no rig.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Dalnoren.Tests
{
    /// <summary>Job 16: the score, its screen, help panel and flashing; job 17: the feedback effects.</summary>
    public class ScoreTests : SceneTest
    {
        /// <summary>
        /// Replaced on every Build, so each test sees only the rig from its latest Load.
        /// </summary>
        GameRig _rig;
        /// <summary>
        /// The rig's template pop. PopClones leaves it out, so counts cover only the spawned
        /// copies.
        /// </summary>
        ScorePop _pop;

        /// <summary>A script that reads GameControl in its Awake, before GameControl's own Awake.</summary>
        class EarlyReader : MonoBehaviour
        {
            /// <summary>
            /// Touching Instance during Awake checks that scoring still works when GameControl is
            /// read before its own Awake has run.
            /// </summary>
            void Awake() => _ = GameControl.Instance;
        }

        void Build(Action more = null, bool earlyReader = false)
        {
            Load(() =>
            {
                // The reader is created before the rig, so its Awake comes first whenever
                // earlyReader is set.
                if (earlyReader) Go("Early Reader").AddComponent<EarlyReader>();
                _rig = GameRig.Build(maxScore: 6);
                _pop = _rig.Canvas.transform.GetComponentInChildren<ScorePop>();
                _pop.transform.position = new Vector3(4, 3, 0);
                _pop.offset = new Vector2(0, -1);
                _pop.velocity = 1;
                _pop.positiveColor = new Color(0, 1, 0, 1);
                _pop.negativeColor = new Color(1, 0, 0, 1);
                // Runs inside the same Load, so extra setup can change the rig before the first
                // frame.
                more?.Invoke();
            });
        }

        /// <summary>
        /// Uses Unity's overloaded equality, so a destroyed template is not mistaken for a clone.
        /// </summary>
        ScorePop[] PopClones() => Object.FindObjectsOfType<ScorePop>().Where(p => p != _pop).ToArray();

        [Fact]
        public void PointsCountWithARisingPopAndTheScoreScreenLeadsOn()
        {
            ShowScoreTrigger trigger = null;
            Build(() => trigger = Add<ShowScoreTrigger>(Go("Show Score"), ("goToSceneAfter", "Next"), ("restartSceneAfter", "Again")), earlyReader: true);
            ScoreCounter.AddScore(3);
            Assert.Equal("3", _rig.ScoreText.text);
            var pop = Assert.Single(PopClones());
            var popText = pop.GetComponent<TMP_Text>();
            Assert.Equal("+3", popText.text);
            var startY = pop.transform.position.y;
            // By 0.5 s the pop must have risen but still be fully opaque. By 1.3 s it has begun to
            // fade, and by 2.3 s it is destroyed.
            Seconds(0.5f);
            Assert.True(pop.transform.position.y > startY);
            Assert.Equal(1f, popText.color.a);
            Seconds(0.8f);
            Assert.True(popText.color.a < 1f);
            Seconds(1);
            // Uses == rather than Assert.Null because a destroyed Unity object only compares equal
            // to null.
            Assert.True(pop == null);
            Assert.Empty(PopClones());

            trigger.OnTrigger();
            Host.Frame();
            Assert.True(_rig.Presenter.gameObject.activeSelf);
            // The presenter shows score over maximum. Here that is 3 points over the maxScore of 6
            // given in Build.
            Assert.Equal("3/6", _rig.PresenterText.text);
            Host.Click(_rig.Continue.gameObject);
            Host.Frame();
            // Continue loads the trigger's goToSceneAfter value.
            Assert.Equal("Next", ActiveScene);
        }

        [Fact]
        public void ZeroAddsNothingALossShowsRedAndTheMaximumNeverFallsBelowTheScore()
        {
            Build();
            // A zero change leaves the text at 0 and spawns no pop.
            ScoreCounter.AddScore(0);
            Assert.Equal("0", _rig.ScoreText.text);
            Assert.Empty(PopClones());
            ScoreCounter.AddScore(-1);
            var loss = Assert.Single(PopClones()).GetComponent<TMP_Text>();
            Assert.Equal("-1", loss.text);
            Assert.Equal(_pop.negativeColor, loss.color);
            // Trace: 0, then -1, then -1 + 9 = 8. Since 8 is above the maxScore of 6, the
            // presenter later shows 8/8.
            ScoreCounter.AddScore(9);
            Assert.Equal("8", _rig.ScoreText.text);

            // With a one-space scene name, Continue leaves the active scene as Test. Repeat still
            // loads the restart scene.
            _rig.Effects.ShowScore(" ", "Again");
            Host.Frame();
            Assert.Equal("8/8", _rig.PresenterText.text);
            Host.Click(_rig.Continue.gameObject);
            Host.Frame();
            Assert.Equal("Test", ActiveScene);
            Host.Click(_rig.Repeat.gameObject);
            Host.Frame();
            Assert.Equal("Again", ActiveScene);
        }

        [Fact]
        public void HelpPanelHidesAfterItsTimeOrALaterClickAndShowsItsObjects()
        {
            GameObject panel = null, hint = null;
            void BuildPanel() => Load(() =>
            {
                Go("Post Effect").AddComponent<PostEffect>();
                hint = Go("Hint");
                hint.SetActive(false);
                panel = Go("Help Panel");
                // waitForClick is 1 s and waitForSeconds is 5 s. A click before 1 s is ignored,
                // and with no click the panel closes at 5 s.
                Add<ScoreHelpPanel>(panel, ("enableThese", new[] { hint }), ("waitForSeconds", 5f), ("waitForClick", 1f));
            });

            BuildPanel();
            Seconds(0.5f);
            // This click comes before the 1 s click delay and must not close the panel.
            PressButton(0);
            Assert.True(panel.activeSelf);
            Seconds(0.5f);
            // At 1 s the click is accepted. It hides the panel and shows the hint.
            PressButton(0);
            Assert.False(panel.activeSelf);
            Assert.True(hint.activeSelf);

            // A fresh load with no clicks tests the timeout path. The panel is still open at 4 s
            // and gone by 5.1 s.
            BuildPanel();
            Seconds(4);
            Assert.True(panel.activeSelf);
            Assert.False(hint.activeSelf);
            Seconds(1.1f);
            Assert.False(panel.activeSelf);
            Assert.True(hint.activeSelf);
        }

        [Fact]
        public void FlashingScoreBlinksThenGoes()
        {
            SpriteRenderer flash = null;
            Load(() =>
            {
                var go = Go("Flashing Score");
                flash = go.AddComponent<SpriteRenderer>();
                // blinkDuration is 1 s and flashes is 2. The renderer is off at 1.5 s and back on
                // at 2.5 s. With flashStop set, the object is destroyed by 3.5 s.
                Add<FlashingScore>(go, ("flashStop", true), ("blinkDuration", 1f), ("flashes", 2));
            });
            Seconds(1.5f);
            Assert.False(flash.enabled);
            Seconds(1);
            Assert.True(flash.enabled);
            Seconds(1);
            Assert.True(flash == null);
        }

        [Fact]
        public void FeedbackSpeaksTheCurrentLanguageAndItsPopsRiseAndFade()
        {
            Build(() =>
            {
                _rig.Effects.messagePop.destinationOffset = new Vector2(0, 1);
                _rig.Effects.messagePop.velocity = 2;
                _rig.Effects.music.clip = Clip(60);
            });
            var effects = _rig.Effects;
            // Feedback clips play on the AudioSource of the effects object's first child, not on
            // the music source.
            var feedback = effects.transform.GetChild(0).GetComponent<AudioSource>();
            Localization.Locale = Locale.English;
            PointAt(1, -2);
            // The spoken clip follows Localization.Locale at the moment of the call: the English
            // success clip here, Greek clips further down.
            effects.ShowSuccessPop();
            Assert.Same(effects.successEnglish, feedback.clip);
            Assert.True(feedback.isPlaying);
            var success = effects.successPop;
            var successRenderer = success.GetComponent<SpriteRenderer>();
            Assert.True(success.gameObject.activeSelf);
            var startY = success.transform.position.y;
            Seconds(0.8f);
            Assert.True(success.transform.position.y > startY);
            Assert.True(successRenderer.color.a < 1f);
            Seconds(0.3f);
            // By 1.1 s the success pop has risen, faded and been deactivated rather than
            // destroyed.
            Assert.False(success.gameObject.activeSelf);

            Localization.Locale = Locale.Greek;
            effects.ShowTryAgainPop();
            Assert.Same(effects.tryAgainGreek, feedback.clip);
            Assert.True(effects.tryAgainPop.gameObject.activeSelf);

            // The message pop is placed exactly at the given position and plays the Greek success
            // clip. It then rises and fades like the success pop.
            effects.ShowMessagePop("Bravo", new Vector2(0, 1));
            Assert.Same(effects.successGreek, feedback.clip);
            var message = effects.messagePop;
            var messageText = message.GetComponent<TMP_Text>();
            Assert.Equal("Bravo", messageText.text);
            Assert.Equal(new Vector3(0, 1, 0), message.transform.position);
            Seconds(0.8f);
            Assert.True(message.transform.position.y > 1);
            Assert.True(messageText.color.a < 1f);
            Seconds(0.3f);
            Assert.False(message.gameObject.activeSelf);

            // ResumeMusic and PauseMusic act on the music source given the 60 s clip in setup.
            effects.ResumeMusic();
            Assert.True(effects.music.isPlaying);
            effects.PauseMusic();
            Assert.False(effects.music.isPlaying);
        }
    }
}
