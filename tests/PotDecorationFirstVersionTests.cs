/*
 * Exercises the older pot-decoration components through simulated mouse input: DraggablePattern
 * pieces dropped onto a Game3PatternParent pot, ClickablePaint swatches, a DraggableBrush sponge
 * and a ClickableBrush. Build lays out the pot, two swatches, both brushes and a palette holding
 * two DraggablePattern pieces and one DraggablePatternNew wave. Each test drags or clicks at world
 * points, which SceneTest maps to screen pixels. It then checks what was placed on the pot, what
 * colour it took and where the tools returned.
 */
using System.Collections.Generic;
using System.Reflection;
using Dalnoren.Game;
using Dalnoren.Game.Game3;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 12: the first version of pot decoration, driven through InputController.</summary>
    public class PotDecorationFirstVersionTests : SceneTest
    {
        static readonly Color Blue = new Color(0, 0, 1, 1), Green = new Color(0, 1, 0, 1);

        GameObject _ready, _sponge, _brush;
        Game3PatternParent _pot;
        PaintPatternControl _palette;
        DraggablePattern _star, _dot;
        DraggablePatternNew _wave;

        void Build()
        {
            Load(() =>
            {
                var rig = GameRig.Build();
                _ready = GameRig.Button<PotIsReadyButton>("Pot Is Ready", rig.Canvas).gameObject;
                _ready.SetActive(false);

                // reorderLimit 3 and maxZ 6 set the depth steps checked in the second test.
                // leftAngle 20 and rightAngle 0 bracket the 10° turn the first test expects,
                // halfway between them.
                _pot = Add<Game3PatternParent>(Go("Pot"), ("reorderLimit", 3), ("maxZ", 6f), ("leftAngle", 20f), ("rightAngle", 0f),
                    ("snapScaleOffsetXTop", 0f));
                var body = Go("Pot Body", _pot.gameObject);
                // A 4 x 4 box centred on the origin spans -2 to 2 on each axis, so a drop at (0,
                // -0.186) lands on it and a drop at (6, 3) misses.
                body.AddComponent<BoxCollider2D>().size = new Vector2(4, 4);
                Add<PatternReceiver>(body, ("patternParent", _pot));

                Swatch("Blue Paint", new Vector2(-4, 3), Blue);
                Swatch("Green Paint", new Vector2(-2, 3), Green);
                _sponge = Go("Sponge", null, typeof(BoxCollider2D), typeof(DraggableBrush));
                _sponge.transform.position = new Vector3(3, -3, 0);
                _brush = Go("Brush", null, typeof(BoxCollider2D), typeof(ClickableBrush));
                _brush.transform.position = new Vector3(6, -3, 0);
                Go("Brush Tip", _brush, typeof(SpriteRenderer), typeof(BrushTip));

                _palette = Go("Palette").AddComponent<PaintPatternControl>();
                _star = Pattern("Star", new Vector2(-6, -3));
                _dot = Pattern("Dot", new Vector2(-4, -3));
                // Dot is inactive, yet the first test expects it in the palette's collected list.
                _dot.gameObject.SetActive(false);
                var wave = Go("Wave", _palette.gameObject, typeof(SpriteRenderer), typeof(PolygonCollider2D));
                wave.transform.position = new Vector3(-2, -3, 0);
                Go("Wave Paint", wave, typeof(PaintablePattern));
                _wave = wave.AddComponent<DraggablePatternNew>();
            });
        }

        static void Swatch(string name, Vector2 at, Color color)
        {
            var go = Go(name, null, typeof(BoxCollider2D));
            go.transform.position = at;
            Add<ClickablePaint>(go, ("paintColor", color), ("selection", Go(name + " Selected", go)));
        }

        /// <summary>
        /// Each pattern gets two box colliders, broad first and then narrow at 0.5 x 0.5. Tests
        /// read them back by component order and expect a placed copy to keep only the narrow one
        /// enabled.
        /// </summary>
        DraggablePattern Pattern(string name, Vector2 at)
        {
            var go = Go(name, _palette.gameObject, typeof(SpriteRenderer));
            go.transform.position = at;
            var broad = go.AddComponent<BoxCollider2D>();
            var narrow = go.AddComponent<BoxCollider2D>();
            narrow.size = new Vector2(0.5f, 0.5f);
            return Add<DraggablePattern>(go, ("broadCollider", broad), ("narrowCollider", narrow), ("applyRotation", true), ("applyScale", true));
        }

        static Color ColorOf(Component c) => c.GetComponent<SpriteRenderer>().color;

        DraggablePattern[] Placed() => _pot.GetComponentsInChildren<DraggablePattern>();

        [Fact]
        public void PatternPlacedOnThePotLeavesAPaintablePlacedCopyAndGoesHome()
        {
            Build();
            // Reads the palette's private patterns list by reflection. It should hold the two
            // DraggablePattern pieces in hierarchy order and not the DraggablePatternNew wave.
            var collected = (List<DraggablePattern>)typeof(PaintPatternControl)
                .GetField("patterns", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_palette);
            Assert.Equal(new[] { _star, _dot }, collected);

            // At 108 pixels per unit, (0, -0.186) is pixel (960, about 519.9). The copy is
            // expected at local (0, 0, 6), with z taken from maxZ.
            Drag(new Vector2(-6, -3), new Vector2(0, -0.186f), 2);
            var placed = Assert.Single(Placed());
            Assert.False(placed.original);
            Near(new Vector3(0, 0, 6), placed.transform.localPosition);
            Near(new Vector3(1.5f, 1.5f, 1.5f), placed.transform.localScale);
            Near(Quaternion.AngleAxis(10, Vector3.forward) * new Vector3(1, 0, 0), placed.transform.rotation * new Vector3(1, 0, 0));
            Assert.Equal(SpriteMaskInteraction.VisibleInsideMask, placed.GetComponent<SpriteRenderer>().maskInteraction);
            var colliders = placed.GetComponents<BoxCollider2D>();
            Assert.False(colliders[0].enabled);
            Assert.True(colliders[1].enabled);
            Assert.True(_ready.activeSelf);

            // The dragged original is expected back at its start with unit scale, so only the copy
            // stays on the pot.
            Assert.Equal(new Vector3(-6, -3, 0), _star.transform.position);
            Assert.Equal(new Vector3(1, 1, 1), _star.transform.localScale);
            Assert.True(_star.original);

            // Picks blue, then wipes the sponge over the placed copy and afterwards over the
            // palette star. Only the copy is expected to take the colour.
            ClickAt(-4, 3);
            Drag(new Vector2(3, -3), new Vector2(0, 0));
            Drag(new Vector2(3, -3), new Vector2(-6, -3));
            Assert.Equal(Blue, ColorOf(placed));
            Assert.Equal(Color.white, ColorOf(_star));
            Assert.Equal(new Vector3(3, -3, 0), _sponge.transform.position);
        }

        [Fact]
        public void OffThePotNothingIsPlacedAndPlacedCopiesAreRespacedAtTheLimit()
        {
            Build();
            Drag(new Vector2(-6, -3), new Vector2(6, 3), 2);
            Assert.Empty(Placed());
            Assert.False(_ready.activeSelf);
            Assert.Equal(new Vector3(-6, -3, 0), _star.transform.position);

            // Three placements reach the reorder limit. In hierarchy order the copies sit at z 6,
            // 5 and 4, each one unit below the last, starting from maxZ.
            for (int i = 0; i < 3; i++) Drag(new Vector2(-6, -3), new Vector2(0, -0.186f), 2);
            var placed = Placed();
            Assert.Equal(3, placed.Length);
            Assert.Equal(6, placed[0].transform.localPosition.z, 3);
            Assert.Equal(5, placed[1].transform.localPosition.z, 3);
            Assert.Equal(4, placed[2].transform.localPosition.z, 3);
        }

        [Fact]
        public void ClickableBrushColoursPlacedPatternsUntilPutBack()
        {
            Build();
            Drag(new Vector2(-2, -3), new Vector2(0, 1));
            Assert.False(_wave.isOriginal);

            // Selects green, then picks up the brush, which hides the cursor. A click on the
            // placed wave paints it, and the right button sends the brush home.
            ClickAt(-2, 3);
            ClickAt(6, -3);
            Assert.False(Cursor.visible);
            ClickAt(0, 1);
            Assert.Equal(Green, ColorOf(_wave));
            PressButton(1);
            Assert.Equal(new Vector3(6, -3, 0), _brush.transform.position);
            Assert.True(Cursor.visible);

            ClickAt(6, -3);
            // The palette's last child is the copy left behind by the dragged wave. Clicking it
            // with the brush should leave it white, put the brush at home and keep InputController
            // enabled.
            var paletteWave = _palette.transform.GetChild(_palette.transform.childCount - 1).gameObject;
            ClickAt(-2, -3);
            Assert.Equal(new Vector3(6, -3, 0), _brush.transform.position);
            Assert.Equal(Color.white, ColorOf(paletteWave.transform));
            Assert.True(Object.FindObjectOfType<InputController>().enabled);
        }
    }
}
