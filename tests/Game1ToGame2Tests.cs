/*
 * Plays the only match of game 1 and follows the scene into game 2. The Game1TriggerGame2 on the
 * game 1 condition swaps the scenery and moves the shelf. The pot is then dragged onto the table
 * spot, which solves the game 2 condition and starts its fade-out. Build lays out every object at
 * world positions that the assertions below derive from, and Receiver and Item attach the drag
 * components by match id.
 */
using Dalnoren.Game;
using Dalnoren.Game.Scripts;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 10: the last match of game 1 turns the shelf into game 2, driven through InputController.</summary>
    public class Game1ToGame2Tests : SceneTest
    {
        GameRig _rig;
        GameObject _background, _table, _shelf, _winePot, _cup, _spoonCard, _fade, _outlined;
        Sprite _potSprite;

        void Build()
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                // After the first match the score text reads 3, which is this shared score amount.
                Add<SceneLoader>(Go("Scene Loader"), ("sharedScoreAmount", 3), ("showScore", true));

                var game2Condition = Go("Game 2 Condition").AddComponent<PlayMessageCondition>();
                game2Condition.destroyAfter = false;
                _fade = game2Condition.gameObject;
                // The fade sprite starts disabled. The fade-out is expected to enable it and raise
                // its alpha to 1.
                _fade.AddComponent<SpriteRenderer>().enabled = false;
                _outlined = Go("Outlined", Go("Outline Parent"));
                // Layer 5 is the built-in UI layer, and the fade-out is expected to move this
                // object to layer 0.
                _outlined.layer = 5;
                var fadeOut = _fade.AddComponent<Game2FadeOut>();
                fadeOut.removeOutlineParent = _outlined.transform.parent.gameObject;
                fadeOut.potFinalPosition = new Vector3(1, -1, 0);
                fadeOut.potFinalScale = 3;
                Receiver("Table Spot", null, 0, new Vector2(-4, -2));

                var game1 = Go("Game 1");
                _background = Go("Game 1 Background");
                _table = Go("Table");
                _table.transform.position = new Vector3(0, -6, 0);
                _table.SetActive(false);
                _shelf = Go("Shelf", game1);
                _shelf.transform.position = new Vector3(0, 3, 0);
                // The pot and cup are children of the shelf, so they move with it. The cup at
                // local (2, 0) ends at (2, 2) + 0.5 × (2, 0) = (3, 2) once the shelf reaches its
                // final pose.
                _winePot = Receiver("Wine Pot", _shelf, 5, new Vector2(-2, 3));
                _potSprite = new Sprite();
                _winePot.AddComponent<SpriteRenderer>().sprite = _potSprite;
                var spawn = _winePot.AddComponent<Game1WineDraggableTrigger>();
                spawn.setY = -3;
                spawn.rangeX = new Vector2(-2, 2);
                _cup = Receiver("Cup", _shelf, 6, new Vector2(2, 3));

                var game1Condition = Go("Game 1 Condition").AddComponent<PlayMessageCondition>();
                game1Condition.destroyAfter = false;
                var trigger = game1Condition.gameObject.AddComponent<Game1TriggerGame2>();
                trigger.gameParent = game1;
                trigger.destroyObject = _background;
                trigger.winePot = _winePot;
                trigger.tableToEnable = _table;
                trigger.moveableShelfParent = _shelf;
                trigger.tableFinalPosition = new Vector3(0, -2, 0);
                trigger.tableFinalScale = 2;
                trigger.shelfFinalPosition = new Vector3(2, 2, 0);
                trigger.shelfFinalScale = 0.5f;
                trigger.game2Condition = game2Condition;

                Item("Pot Card", game1, 5, new Vector2(-2, -3), game1Condition);
                // The spoon card has no receiver or condition. It only shows that the switch
                // removes game 1's draggables.
                _spoonCard = Item("Spoon Card", game1, 9, new Vector2(2, -3), null);
            });
        }

        static GameObject Receiver(string name, GameObject parent, int id, Vector2 at)
        {
            var go = Go(name, parent, typeof(BoxCollider2D), typeof(Rigidbody2D));
            go.transform.position = at;
            Add<DragReceiverWithId>(go, ("matchId", id));
            return go;
        }

        static GameObject Item(string name, GameObject parent, int id, Vector2 at, GameCondition condition)
        {
            var go = Go(name, parent, typeof(BoxCollider2D));
            go.transform.position = at;
            Add<Game1DraggableWithId>(go, ("matchId", id), ("updateCondition", condition));
            return go;
        }

        [Fact]
        public void LastMatchTurnsTheShelfIntoGame2AndThePotEndsOnTheTable()
        {
            Build();
            // The pot card onto the wine pot, both with id 5, is game 1's only match, so this one
            // drag solves the condition.
            Drag(new Vector2(-2, -3), new Vector2(-2, 3));
            Assert.Equal("3", _rig.ScoreText.text);
            Assert.True(_table.activeSelf);
            Assert.True(_background == null);
            Assert.Null(_spoonCard.GetComponent<Game1DraggableWithId>());
            Assert.Null(_winePot.GetComponent<DragReceiverWithId>());

            // At 1 s the shelf is still moving and the pot is not yet draggable. By 1.6 s the
            // table and shelf sit at their final poses, and the cup's z lies below the pot's, both
            // below 0.
            Seconds(1);
            Assert.NotEqual(new Vector3(2, 2, 0), _shelf.transform.position);
            Assert.Null(_winePot.GetComponent<Game1DraggableWithId>());
            Seconds(0.6f);
            Assert.Equal(new Vector3(0, -2, 0), _table.transform.position);
            Assert.Equal(new Vector3(2, 2, 2), _table.transform.localScale);
            Assert.Equal(new Vector3(2, 2, 0), _shelf.transform.position);
            Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), _shelf.transform.localScale);
            Assert.True(_cup.transform.position.z < _winePot.transform.position.z);
            Assert.True(_winePot.transform.position.z < 0);

            // The cup (id 6) is refused by the table spot (id 0): the try-again pop shows and the
            // cup returns to (3, 2).
            Drag(_cup.transform.position, new Vector2(-4, -2));
            Assert.True(_rig.Effects.tryAgainPop.gameObject.activeSelf);
            Assert.Equal(new Vector2(3, 2), (Vector2)_cup.transform.position);
            // The pot is accepted at the same spot despite its id 5. The score rises to 5, and the
            // pot is replaced by a Game2WinePotEnd copy with its sprite and sorting order 100.
            Drag(_winePot.transform.position, new Vector2(-4, -2));
            Assert.Equal("5", _rig.ScoreText.text);
            Assert.True(_winePot == null);
            var copy = Object.FindObjectOfType<Game2WinePotEnd>();
            Assert.Equal(new Vector2(-2, -3), (Vector2)copy.transform.position);
            Assert.Equal(_potSprite, copy.GetComponent<SpriteRenderer>().sprite);
            Assert.Equal(100, copy.GetComponent<SpriteRenderer>().sortingOrder);

            var fade = _fade.GetComponent<SpriteRenderer>();
            // Fifty frames do not enable the fade, but another half second does. Its alpha then
            // lies in [0, 0.5], and the outlined object has left layer 5.
            Frames(50);
            Assert.False(fade.enabled);
            Seconds(0.5f);
            Assert.True(fade.enabled);
            Assert.Equal(0, _outlined.layer);
            Assert.InRange(fade.color.a, 0f, 0.5f);
            // After 5 s the copy is still travelling. After 10 s the fade is opaque and the copy
            // sits at potFinalPosition with potFinalScale on every axis.
            Seconds(5);
            Assert.NotEqual(new Vector3(1, -1, 0), copy.transform.position);
            Seconds(5);
            Assert.Equal(1f, fade.color.a);
            Assert.Equal(new Vector3(1, -1, 0), copy.transform.position);
            Assert.Equal(new Vector3(3, 3, 3), copy.transform.localScale);
        }
    }
}
