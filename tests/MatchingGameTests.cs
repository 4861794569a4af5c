/*
 * Tests the matching game through real pointer drags. Build loads two draggable items, a jug with
 * id 0 and a cup with id 1, both wired to one shared PlayMessageCondition, and two receivers with
 * matching ids placed above them. The condition object also carries a ShowScoreTrigger naming the
 * next scene and the scene to restart. The tests check the try-again and success effects, the
 * score text, the score screen and the scene change. They also check where a drop on nothing
 * leaves an item, with and without a movable area.
 */
using Dalnoren.Game;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 8: the matching game, driven through InputController.</summary>
    public class MatchingGameTests : SceneTest
    {
        GameRig _rig;
        Game1DraggableWithId _jug, _cup;
        DragReceiverWithId _jugPlace, _cupPlace;
        PlayMessageCondition _condition;

        void Build(bool withArea = false)
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                var conditionGo = new GameObject("Condition");
                _condition = conditionGo.AddComponent<PlayMessageCondition>();
                // Clicking Continue on the score screen loads "Next", as the first test checks.
                Add<ShowScoreTrigger>(conditionGo, ("goToSceneAfter", "Next"), ("restartSceneAfter", "Test"));
                BoxCollider2D area = null;
                if (withArea)
                {
                    // The 8 by 8 area is centred on the origin, so it spans -4 to 4 on both axes.
                    area = Go("Area").AddComponent<BoxCollider2D>();
                    area.size = new Vector2(8, 8);
                }
                _jug = Item("Jug", 0, new Vector2(-3, -3), area);
                _cup = Item("Cup", 1, new Vector2(3, -3), area);
                _jugPlace = Receiver("Jug Place", 0, new Vector2(-3, 3));
                _cupPlace = Receiver("Cup Place", 1, new Vector2(3, 3));
            });
        }

        Game1DraggableWithId Item(string name, int id, Vector2 at, BoxCollider2D area)
        {
            var go = Go(name, null, typeof(BoxCollider2D));
            go.transform.position = at;
            return Add<Game1DraggableWithId>(go, ("matchId", id), ("updateCondition", _condition), ("moveableArea", area));
        }

        static DragReceiverWithId Receiver(string name, int id, Vector2 at)
        {
            var go = Go(name, null, typeof(BoxCollider2D));
            go.transform.position = at;
            return Add<DragReceiverWithId>(go, ("matchId", id));
        }

        [Fact]
        public void MissThenMatchesScoreAndShowTheScoreScreen()
        {
            Build();
            // Dropping the jug on the cup's place shows the try-again effect and puts the jug back
            // at its start. The cup's place is still away from (3,3) ten frames later and is back
            // there after another second.
            Drag(new Vector2(-3, -3), new Vector2(3, 3));
            Assert.True(_rig.Effects.tryAgainPop.gameObject.activeSelf);
            Assert.Equal(new Vector3(-3, -3, 0), _jug.transform.position);
            Frames(10);
            Assert.NotEqual(new Vector2(3, 3), (Vector2)_cupPlace.transform.position);
            Seconds(1);
            Assert.Equal(new Vector3(3, 3, 0), _cupPlace.transform.position);

            // A correct match after one miss scores 2. The jug is destroyed, which Unity's
            // overloaded == reports as null.
            Drag(new Vector2(-3, -3), new Vector2(-3, 3));
            Assert.Equal("2", _rig.ScoreText.text);
            Assert.True(_jugPlace.IsSolved);
            Assert.True(_rig.Effects.successPop.gameObject.activeSelf);
            Assert.True(_jug == null);

            // The cup, matched without a miss, adds 3 for a total of 5. This points to a reward of
            // 3 less one per earlier miss, against a maximum of 6 shown as "5/6" one frame later.
            Drag(new Vector2(3, -3), new Vector2(3, 3));
            Assert.Equal("5", _rig.ScoreText.text);
            Frames(1);
            Assert.True(_rig.Presenter.gameObject.activeSelf);
            Assert.Equal("5/6", _rig.PresenterText.text);
            Host.Click(_rig.Continue.gameObject);
            Frames(1);
            Assert.Equal("Next", ActiveScene);
        }

        [Fact]
        public void MissesNeverTakeTheRewardBelowOne()
        {
            Build();
            // Three misses would take the reward from 3 to 0, but the match still scores 1.
            for (int i = 0; i < 3; i++) Drag(new Vector2(-3, -3), new Vector2(3, 3));
            Drag(new Vector2(-3, -3), new Vector2(-3, 3));
            Assert.Equal("1", _rig.ScoreText.text);
        }

        [Fact]
        public void DropOnNothingReturnsOrStaysInsideTheArea()
        {
            Build();
            // Without an area, a drop on empty ground at (0,-1) sends the jug back to (-3,-3).
            // With an area the jug stays where it is dropped.
            Drag(new Vector2(-3, -3), new Vector2(0, -1));
            Assert.Equal(new Vector3(-3, -3, 0), _jug.transform.position);

            Build(withArea: true);
            Drag(new Vector2(-3, -3), new Vector2(0, -1));
            Assert.Equal(new Vector3(0, -1, 0), _jug.transform.position);
            Drag(new Vector2(0, -1), new Vector2(0, -4.5f));
            // A drop at y -4.5, below the area, ends at y -3.5, half a unit above the area's
            // bottom edge at -4.
            Assert.Equal(new Vector3(0, -3.5f, 0), _jug.transform.position);
        }
    }
}
