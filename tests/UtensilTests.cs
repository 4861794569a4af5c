/*
 * Scene tests for dragging utensils, clicking wardrobes and cursor changes, driven through the
 * rig's input. Build loads a rig with two hooks, a ladle and the place it can hang in. The place
 * is a PlacedItem whose hanging ladle starts hidden and whose outline starts shown. The ladle's
 * target area is the hook at 3,3, and its target is set only when withTarget is true. Drag then
 * checks scoring, pops, the return to the start position, and the PlayMessageCondition the ladle
 * updates.
 */
using Dalnoren.Game;
using Dalnoren.Game4;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 13: utensils, wardrobes and the hand cursor, driven through InputController.</summary>
    public class UtensilTests : SceneTest
    {
        GameRig _rig;
        DraggableUtensil _ladle;
        GameObject _hanging, _outline;
        /// <summary>
        /// Deleted when the ladle is placed correctly, so the first test checks it with Unity's
        /// null comparison.
        /// </summary>
        PlayMessageCondition _condition;

        void Build(bool withTarget = true)
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                _condition = new GameObject("Condition").AddComponent<PlayMessageCondition>();

                var hook = Go("Hook", null, typeof(BoxCollider2D), typeof(UtensilArea));
                hook.transform.position = new Vector3(3, 3, 0);
                var otherHook = Go("Other Hook", null, typeof(BoxCollider2D), typeof(UtensilArea));
                otherHook.transform.position = new Vector3(-3, 3, 0);

                var place = Go("Ladle Place");
                _hanging = Go("Hanging Ladle", place, typeof(BoxCollider2D));
                _hanging.transform.position = new Vector3(3, 0, 0);
                _outline = Go("Ladle Outline", place);
                _outline.SetActive(false);
                var placed = place.AddComponent<PlacedItem>();
                placed.placed = _hanging;
                placed.outline = _outline;

                var ladle = Go("Ladle", null, typeof(BoxCollider2D), typeof(SpriteRenderer));
                ladle.transform.position = new Vector3(0, -3, 0);
                Add<TooltipProvider>(ladle, ("greek", "Κουτάλα"), ("english", "Ladle"));
                _ladle = Add<DraggableUtensil>(ladle, ("updateCondition", _condition));
                _ladle.targetArea = hook.GetComponent<UtensilArea>();
                // Without a target, a drop on the correct area is still scored, but as a loss.
                if (withTarget) _ladle.target = placed;
            });
        }

        [Fact]
        public void UtensilDroppedOnItsAreaIsPlacedScoresAndSolvesTheCondition()
        {
            Build();
            Assert.False(_hanging.activeSelf);
            Assert.True(_outline.activeSelf);

            // A drop on the target area places the utensil. The dragged ladle is destroyed, the
            // hanging one appears, the outline hides and 3 points are added.
            Drag(new Vector2(0, -3), new Vector2(3, 3));
            Assert.True(_ladle == null);
            Assert.True(_hanging.activeSelf);
            Assert.False(_outline.activeSelf);
            Assert.Equal("3", _rig.ScoreText.text);
            Assert.True(_rig.Effects.successPop.gameObject.activeSelf);
            Assert.True(_condition == null);

            // The hanging ladle had no TooltipProvider at build time, yet hovering it shows the
            // dragged ladle's Greek text.
            PointAt(3, 0);
            Host.Frame();
            Assert.Equal("Κουτάλα", _rig.Tooltip.text);
        }

        [Fact]
        public void AreaWithoutTargetCostsAPointAndOtherDropsReturn()
        {
            Build(withTarget: false);
            Drag(new Vector2(0, -3), new Vector2(3, 3));
            // A drop on the target area with no target costs 1 point and shows the try-again pop.
            // The ladle returns to 0,-3 with sorting order 0 and its tooltip enabled again.
            Assert.Equal("-1", _rig.ScoreText.text);
            Assert.True(_rig.Effects.tryAgainPop.gameObject.activeSelf);
            Assert.Equal(new Vector3(0, -3, 0), _ladle.transform.position);
            Assert.Equal(0, _ladle.GetComponent<SpriteRenderer>().sortingOrder);
            Assert.True(_ladle.GetComponent<TooltipProvider>().enabled);

            Build();
            // A drop on the other hook and a drop on empty space both return the ladle without any
            // score change.
            Drag(new Vector2(0, -3), new Vector2(-3, 3));
            Assert.Equal(new Vector3(0, -3, 0), _ladle.transform.position);
            Drag(new Vector2(0, -3), new Vector2(0, 0));
            Assert.Equal(new Vector3(0, -3, 0), _ladle.transform.position);
            Assert.Equal("0", _rig.ScoreText.text);
            Assert.False(_hanging.activeSelf);
        }

        [Fact]
        public void WardrobeShowsTheHandAndOpensOnClick()
        {
            var arrow = new Texture2D(32, 32);
            var hand = new Texture2D(32, 32);
            GameObject wardrobe = null, jars = null;
            Load(() =>
            {
                GameRig.Build();
                Add<CursorManager>(Go("Cursor"), ("defaultCursor", arrow));
                Add<HandIconChange>(Go("Hand Icon"), ("alternativeCursor", hand));
                jars = Go("Jars");
                jars.SetActive(false);
                wardrobe = Go("Wardrobe", null, typeof(BoxCollider2D));
                wardrobe.transform.position = new Vector3(2, 0, 0);
                wardrobe.AddComponent<ClickableWardrobe>().enableThese = new[] { jars };
            });
            // CursorManager sets its default cursor as soon as the scene loads.
            Assert.Same(arrow, Cursor.current);

            PointAt(2, 0);
            Host.Frame();
            Assert.Same(hand, Cursor.current);
            // Pointing over UI overrides the hand even while the wardrobe is under the pointer.
            // Clearing the flag brings the hand back on the next frame.
            Host.PointerOverUI = true;
            Host.Frame();
            Assert.Same(arrow, Cursor.current);
            Host.PointerOverUI = false;
            Host.Frame();
            Assert.Same(hand, Cursor.current);

            // Press and release happen on separate frames, as a full click.
            Input.SetMouseButton(0, true);
            Host.Frame();
            Input.SetMouseButton(0, false);
            Host.Frame();
            Assert.True(jars.activeSelf);
            Assert.False(wardrobe.activeSelf);
            // The opened wardrobe is deactivated and its jars are shown. The cursor falls back to
            // the arrow because nothing clickable is under the pointer now.
            Assert.Same(arrow, Cursor.current);
        }
    }
}
