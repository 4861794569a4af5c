/*
 * Checks game conditions and triggers end to end on scenes built with GameRig, where draggable
 * items match receivers by id. Each test builds its scene inside Load, then drives it with drags,
 * direct Add, Remove and OnTrigger calls, and frame or second steps. It then checks which objects
 * and components switch, what the narrator captions, when the score screen opens and which scene
 * loads.
 */
using Dalnoren.Game;
using Dalnoren.Narration;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 9: conditions and the triggers they fire.</summary>
    public class ConditionTests : SceneTest
    {
        GameRig _rig;
        GameObject _door, _wall;

        /// <summary>
        /// Builds a MessageGroup over one child Message whose LocalizedGroup gets the text as its
        /// greekMessage. The caption checks below expect exactly this text.
        /// </summary>
        MessageGroup Narration(string text)
        {
            var go = Go("Narration");
            var message = Go(text, go);
            message.AddComponent<Message>();
            Host.Set(message.GetComponent<LocalizedGroup>(), "greekMessage", text);
            return go.AddComponent<MessageGroup>();
        }

        void Doors()
        {
            _door = Go("Door");
            _wall = Go("Wall");
        }

        /// <summary>
        /// Places a draggable item and a receiver with the same match id. The item reports to the
        /// given condition, so each successful drag counts toward solving it.
        /// </summary>
        static void Pair(int id, Vector2 item, Vector2 place, GameCondition condition)
        {
            var go = Go("Item " + id, null, typeof(BoxCollider2D));
            go.transform.position = item;
            Add<Game1DraggableWithId>(go, ("matchId", id), ("updateCondition", condition));
            var receiver = Go("Place " + id, null, typeof(BoxCollider2D));
            receiver.transform.position = place;
            Add<DragReceiverWithId>(receiver, ("matchId", id));
        }

        [Fact]
        public void MatchingEveryItemSolvesTheConditionAndFiresItsTriggers()
        {
            PlayMessageCondition condition = null;
            ShowScoreTrigger score = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                Doors();
                var go = Go("Condition");
                condition = Add<PlayMessageCondition>(go, ("message", Narration("Well done")), ("delay", 1f));
                Add<ActivatorTrigger>(go, ("activateObjects", new[] { _door }), ("deactivateObjects", new[] { _wall }));
                score = Add<ShowScoreTrigger>(Go("Finale"), ("goToSceneAfter", "Next"), ("delay", 0.5f));
                Add<TriggerTrigger>(go, ("triggers", new GameTrigger[] { score }));
                Pair(0, new Vector2(-3, -3), new Vector2(-3, 3), condition);
                Pair(1, new Vector2(3, -3), new Vector2(3, 3), condition);
            });
            // Before any match, the ActivatorTrigger's objects sit in their opposite states: the
            // door it activates is off and the wall it deactivates is on.
            Assert.False(_door.activeSelf);
            Assert.True(_wall.activeSelf);

            Drag(new Vector2(-3, -3), new Vector2(-3, 3));
            Assert.False(condition.IsSolved);
            Assert.False(_door.activeSelf);

            Drag(new Vector2(3, -3), new Vector2(3, 3));
            Assert.True(_door.activeSelf);
            Assert.False(_wall.activeSelf);
            // Solving destroys the condition component, which Unity's overloaded == then reports
            // as null.
            Assert.True(condition == null);
            Assert.False(_rig.Presenter.gameObject.activeSelf);
            Assert.False(_rig.Narrator.imageUI.gameObject.activeSelf);

            // At 0.6 s the score trigger's 0.5 s delay has passed but the message's 1 s delay has
            // not, so the screen shows while the caption panel stays hidden. Another 0.5 s brings
            // the total to 1.1 s, and the caption appears.
            Seconds(0.6f);
            Assert.True(_rig.Presenter.gameObject.activeSelf);
            Assert.False(_rig.Narrator.imageUI.gameObject.activeSelf);
            Seconds(0.5f);
            Assert.Equal("Well done", _rig.Caption.text);

            // Fired again after the screen is hidden, the score trigger leaves the screen closed
            // for the next second.
            _rig.Presenter.gameObject.SetActive(false);
            score.OnTrigger();
            Seconds(1);
            Assert.False(_rig.Presenter.gameObject.activeSelf);
        }

        [Fact]
        public void NothingSolvesAnEmptyConditionAndARepeatedAddCountsOnce()
        {
            PlayMessageCondition condition = null;
            GameObject a = null, b = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                Doors();
                a = Go("A");
                b = Go("B");
                var go = Go("Condition");
                condition = Add<PlayMessageCondition>(go, ("destroyAfter", false));
                Add<ActivatorTrigger>(go, ("activateObjects", new[] { _door }));
            });
            // Removing from a condition that holds nothing does not solve it, and the condition
            // survives the frame.
            condition.Remove(a);
            Frames(1);
            Assert.False(_door.activeSelf);
            Assert.False(condition == null);

            // Adding a twice and b once leaves two members. One removal of a clears a, and the
            // condition stays unsolved until b goes too.
            condition.Add(a);
            condition.Add(a);
            condition.Add(b);
            condition.Remove(a);
            Assert.False(_door.activeSelf);
            condition.Remove(b);
            Assert.True(_door.activeSelf);
            // With destroyAfter false, the solved condition still loses its component one frame
            // later, but its GameObject stays.
            var go = condition.gameObject;
            Frames(1);
            Assert.True(condition == null);
            Assert.False(go == null);
        }

        [Fact]
        public void GoToSceneConditionNarratesAndChangesTheScene()
        {
            GoToSceneCondition condition = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                var go = Go("Condition");
                condition = Add<GoToSceneCondition>(go, ("message", Narration("Off we go")));
                Add<ChangeSceneTrigger>(go, ("scene", "Next"));
                Pair(0, new Vector2(-3, -3), new Vector2(-3, 3), condition);
            });
            Drag(new Vector2(-3, -3), new Vector2(-3, 3));
            // The caption shows as soon as the condition is solved, while the new scene loads only
            // on the next frame.
            Assert.Equal("Off we go", _rig.Caption.text);
            Frames(1);
            Assert.Equal("Next", ActiveScene);

            Load(() =>
            {
                _rig = GameRig.Build();
                var go = Go("Condition");
                condition = go.AddComponent<GoToSceneCondition>();
                Add<ChangeSceneTrigger>(go, ("scene", "Without Narration"));
                Pair(0, new Vector2(-3, -3), new Vector2(-3, 3), condition);
            });
            Drag(new Vector2(-3, -3), new Vector2(-3, 3));
            Frames(1);
            Assert.Equal("Without Narration", ActiveScene);
        }

        [Fact]
        public void TriggersSwitchObjectsAndComponents()
        {
            TriggerTrigger chain = null;
            AutoActivator auto = null;
            GameObject stage = null, lamp = null, shadow = null, sign = null, curtain = null;
            Behaviour light = null, speaker = null;
            Load(() =>
            {
                _rig = GameRig.Build();
                lamp = Go("Lamp");
                shadow = Go("Shadow");
                light = Go("Light").AddComponent<AudioSource>();
                speaker = Go("Speaker").AddComponent<AudioSource>();
                stage = Go("Stage");
                auto = Add<AutoActivator>(stage, ("activateObjects", new[] { lamp }), ("deactivateObjects", new[] { shadow }));
                var go = Go("Triggers");
                var activator = Add<ActivatorTrigger>(go, ("activateObjects", new[] { stage }),
                    ("activateComponents", new Behaviour[] { light }), ("deactivateComponents", new Behaviour[] { speaker }));
                // The scene name is a single space. The scene still reads Test after a frame
                // below, so no load takes place.
                var blank = Add<ChangeSceneTrigger>(go, ("scene", " "));
                chain = go.AddComponent<TriggerTrigger>();
                // The chain lists itself, so this OnTrigger call returning shows the chain does
                // not recurse without end.
                chain.triggers = new() { chain, activator, blank };
                sign = Go("Sign");
                curtain = Go("Curtain");
                Add<AutoActivator>(Go("Idle"), ("activateObjects", new[] { sign }), ("deactivateObjects", new[] { curtain })).enabled = false;
            });
            // A disabled AutoActivator still sets its objects to the off state at Awake.
            Assert.False(sign.activeSelf);
            Assert.True(curtain.activeSelf);
            // The stage starts off because the ActivatorTrigger activates it, with lamp and shadow
            // already in its AutoActivator's off state. The same trigger leaves light disabled and
            // speaker enabled.
            Assert.False(stage.activeSelf);
            Assert.False(lamp.activeSelf);
            Assert.True(shadow.activeSelf);
            Assert.False(light.enabled);
            Assert.True(speaker.enabled);

            // Activating the stage makes its AutoActivator turn the lamp on and the shadow off,
            // and both component lists flip.
            chain.OnTrigger();
            Assert.True(lamp.activeSelf);
            Assert.False(shadow.activeSelf);
            Assert.True(light.enabled);
            Assert.False(speaker.enabled);
            Frames(1);
            Assert.Equal("Test", ActiveScene);

            // With toggleOnDeactivate at its default, deactivating the stage reverts lamp and
            // shadow. Once it is false, a deactivation leaves the lamp on.
            stage.SetActive(false);
            Assert.False(lamp.activeSelf);
            Assert.True(shadow.activeSelf);
            auto.toggleOnDeactivate = false;
            stage.SetActive(true);
            stage.SetActive(false);
            Assert.True(lamp.activeSelf);
        }
    }
}
