/*
 * Tests narration through the rig's Narrator. Group builds a MessageGroup from text, clip-length
 * and show tuples, with one Message child per tuple holding a Greek text and, for a positive
 * length, a clip. Group also adds an ActivatorTrigger that turns on a "Done" object and a
 * ChangeSceneTrigger to an "Over" scene. Tests start groups through autoPlay, Play or
 * ButtonClickTest and step time, checking panel visibility, caption, voice playback, the done
 * object and scene changes.
 */
using Dalnoren.Game;
using Dalnoren.Narration;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 6: narration through MessagePlayer.</summary>
    public class NarrationTests : SceneTest
    {
        /// <summary>
        /// A longer caption with no clip, which in the first test stays up past the two-second
        /// floor seen in the second test.
        /// </summary>
        const string TwelveWords = "Pour the wine into the jug and carry it to the table";

        GameRig _rig;
        GameObject _done;

        GameObject Panel => _rig.Narrator.imageUI.gameObject;
        AudioSource Voice => _rig.Narrator.audioPlayer;

        /// <summary>
        /// Every call replaces _done, so after several Group calls it refers to the last group
        /// built; the interruption test saves firstDone for this reason.
        /// </summary>
        MessageGroup Group(string name, params (string text, float clip, bool show)[] messages)
        {
            var go = Go(name);
            foreach (var (text, clip, show) in messages)
            {
                var child = Go(text, go);
                // The LocalizedGroup read next is already on the child once Message is added;
                // Group never adds it itself.
                Add<Message>(child).show = show;
                Host.Set(child.GetComponent<LocalizedGroup>(), "greekMessage", text);
                // A length of 0 leaves the message without a clip, so its display time comes from
                // its text alone.
                if (clip > 0) Host.Set(child.GetComponent<LocalizedGroup>(), "greekClip", Clip(clip));
            }
            _done = Go(name + " Done");
            Add<ActivatorTrigger>(go, ("activateObjects", new[] { _done }));
            Add<ChangeSceneTrigger>(go, ("scene", name + " Over"));
            return go.AddComponent<MessageGroup>();
        }

        [Fact]
        public void AutoPlayShowsEachMessageForItsTimeThenFiresTheTriggers()
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                // Setting autoPlay during the load starts the group with the scene, so the panel,
                // caption and 3 s voice are live before any frame is stepped.
                Host.Set(_rig.Narrator, "autoPlay", Group("Intro", ("Welcome", 3, true), (TwelveWords, 0, true)));
            });
            Assert.True(Panel.activeSelf);
            Assert.Equal("Welcome", _rig.Caption.text);
            Assert.Equal(3f, Voice.clip.length);
            Assert.True(Voice.isPlaying);

            // By 3.2 s the voice has ended but the caption still shows "Welcome", and the next
            // message appears by 3.6 s. That message is still up at 6.3 s; by 6.7 s the panel is
            // hidden, the caption cleared and the done object on, and one frame later the scene
            // has changed.
            Seconds(3.2f);
            Assert.False(Voice.isPlaying);
            Assert.Equal("Welcome", _rig.Caption.text);
            Seconds(0.4f);
            Assert.Equal(TwelveWords, _rig.Caption.text);

            Seconds(2.7f);
            Assert.Equal(TwelveWords, _rig.Caption.text);
            Assert.False(_done.activeSelf);
            Seconds(0.4f);
            Assert.False(Panel.activeSelf);
            Assert.Equal("", _rig.Caption.text);
            Assert.True(_done.activeSelf);
            Frames(1);
            Assert.Equal("Intro Over", ActiveScene);
        }

        [Fact]
        public void HiddenOrBlankCaptionsAndTheTwoSecondFloor()
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                // The hidden first message keeps the panel off while its 1 s voice plays. "Yes",
                // with no clip, appears by 1.6 s and holds at 3.4 s. By 3.8 s the panel is off,
                // but the blank message has not yet let the triggers fire.
                Host.Set(_rig.Narrator, "autoPlay", Group("Intro", ("Secret", 1, false), ("Yes", 0, true), ("   ", 0, true)));
            });
            Assert.False(Panel.activeSelf);
            Assert.True(Voice.isPlaying);

            Seconds(1.6f);
            Assert.True(Panel.activeSelf);
            Assert.Equal("Yes", _rig.Caption.text);
            Seconds(1.8f);
            Assert.Equal("Yes", _rig.Caption.text);
            Seconds(0.4f);
            Assert.False(Panel.activeSelf);
            Assert.False(_done.activeSelf);
        }

        [Fact]
        public void DelayedRepeatedInterruptedAndEmptyRequests()
        {
            MessageGroup first = null, second = null, empty = null;
            GameObject firstDone = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                empty = Group("Empty");
                first = Group("First", ("One", 2, true), ("Two", 0, true));
                firstDone = _done;
                second = Group("Second", ("Other", 0, true));
            });

            // Playing a group with no children shows nothing and fires no trigger, so the scene
            // stays "Test".
            _rig.Narrator.Play(empty);
            Frames(1);
            Assert.False(Panel.activeSelf);
            Assert.Equal("Test", ActiveScene);

            // With a delay of 1 the panel is still off at 0.8 s, and "One" appears by 1.2 s.
            _rig.Narrator.Play(first, 1);
            Seconds(0.8f);
            Assert.False(Panel.activeSelf);
            Seconds(0.4f);
            Assert.Equal("One", _rig.Caption.text);

            Seconds(1);
            // Asking again for the group already playing does not restart it: 0.9 s later the 2 s
            // voice has ended and "One" is still shown.
            _rig.Narrator.Play(first);
            Seconds(0.9f);
            Assert.False(Voice.isPlaying);
            Assert.Equal("One", _rig.Caption.text);

            // The second group replaces the first at once and deactivates the first's first child.
            // "Other" holds for the two-second floor, then only the second group's done object
            // turns on.
            _rig.Narrator.Play(second);
            Assert.Equal("Other", _rig.Caption.text);
            Assert.False(first.transform.GetChild(0).gameObject.activeSelf);
            Seconds(1.8f);
            Assert.Equal("Other", _rig.Caption.text);
            Seconds(0.4f);
            Assert.False(Panel.activeSelf);
            Assert.True(_done.activeSelf);
            Assert.False(firstDone.activeSelf);
        }

        [Fact]
        public void AGroupWithoutMessagesAskedTwiceStartsNothing()
        {
            MessageGroup empty = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                // The group's only child has no Message, so two Play calls still start nothing and
                // fire no trigger.
                empty = Group("Empty");
                Go("No Message", empty.gameObject);
            });

            _rig.Narrator.Play(empty);
            _rig.Narrator.Play(empty);
            Frames(1);
            Assert.False(Panel.activeSelf);
            Assert.False(_done.activeSelf);
            Assert.Equal("Test", ActiveScene);
        }

        [Fact]
        public void TheTestButtonPlaysTheFirstGroup()
        {
            GameObject button = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                Group("First", ("Hello", 0, true));
                Group("Second", ("Other", 0, true));
                // A canvas button carrying ButtonClickTest; clicking it shows the first group's
                // "Hello" immediately, not the second group's text.
                button = Go("Button", _rig.Canvas, typeof(RectTransform), typeof(Image), typeof(Button));
                button.AddComponent<ButtonClickTest>();
            });
            Host.Click(button);
            Assert.Equal("Hello", _rig.Caption.text);
        }
    }
}
