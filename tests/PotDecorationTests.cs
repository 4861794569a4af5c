/*
 * Exercises the newer pot-decoration path through simulated mouse input: a DraggablePatternNew
 * wave dropped on the pot's receivers, ClickablePaint swatches, a ClickableBrushNew with a cancel
 * target and a DraggableBrushNew sponge. Build puts three PatternReceiver parts under one
 * Game3PatternParent, each with its own box and mask sort order. The wave gets a main and an
 * alternate collider and paint. The tests check what a drop does to the dragged wave and to the
 * copy left in the palette, which paint and collider become active, and how the brushes colour the
 * placed wave.
 */
using Dalnoren.Game;
using Dalnoren.Game.Game3;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 11: pot decoration with patterns and paint, driven through InputController.</summary>
    public class PotDecorationTests : SceneTest
    {
        static readonly Quaternion Turned10 = Quaternion.AngleAxis(10, Vector3.forward);
        static readonly Color Red = new Color(1, 0, 0, 1), Blue = new Color(0, 0, 1, 1);

        GameObject _palette, _ready, _redSelected, _blueSelected, _tip, _sponge;
        DraggablePatternNew _wave;
        PaintablePattern _paint, _handlePaint;
        PolygonCollider2D _mainCollider, _handleCollider;
        ClickableBrushNew _brush;

        void Build(bool snap = true)
        {
            Load(() =>
            {
                var rig = GameRig.Build();
                _ready = GameRig.Button<PotIsReadyButton>("Pot Is Ready", rig.Canvas).gameObject;
                _ready.SetActive(false);

                // leftAngle 20 and rightAngle 0 bracket the 10° turn expected for drops at (0, 1)
                // and at (4, 0).
                var pot = Add<Game3PatternParent>(Go("Pot"), ("leftAngle", 20f), ("rightAngle", 0f), ("snapScaleOffsetXTop", 0f));
                // The body covers x and y -2..2, the neck x -1..1 and y 2..4, and the handle x
                // 3..5 and y -1..1. A drop at (0, 1) hits only the body, so its paint is expected
                // at sort order 7; a drop at (4, 0) hits only the handle, so order 9.
                var body = Receiver("Pot Body", pot, new Vector2(0, 0), new Vector2(4, 4), 7);
                var neck = Receiver("Pot Neck", pot, new Vector2(0, 3), new Vector2(2, 2), 8);
                neck.globalScale = 2;
                body.sibling = neck;
                // The handle is the only receiver with useAlternateSprite set, and a drop on it is
                // expected to switch the wave to its handle paint and collider.
                Receiver("Pot Handle", pot, new Vector2(4, 0), new Vector2(2, 2), 9).useAlternateSprite = true;

                _redSelected = Swatch("Red Paint", new Vector2(-6, 3), Red, false);
                // Blue is the preApply swatch, so it is expected to start selected, which the
                // third test checks before any click.
                _blueSelected = Swatch("Blue Paint", new Vector2(-4, 3), Blue, true);
                var brush = Go("Brush", null, typeof(BoxCollider2D));
                brush.transform.position = new Vector3(6, -3, 0);
                _tip = Go("Brush Tip", brush, typeof(SpriteRenderer), typeof(BrushTip));
                _brush = brush.AddComponent<ClickableBrushNew>();
                var cancel = Go("Put Brush Back", null, typeof(BoxCollider2D));
                cancel.transform.position = new Vector3(6, -4.5f, 0);
                Add<ClickableCancelBrush>(cancel, ("brushToCancel", _brush));
                _sponge = Go("Sponge", null, typeof(BoxCollider2D), typeof(DraggableBrushNew));
                _sponge.transform.position = new Vector3(3, -3, 0);

                _palette = Go("Palette");
                var wave = Go("Wave", _palette, typeof(SpriteRenderer));
                wave.transform.position = new Vector3(-6, -3, 0);
                _mainCollider = wave.AddComponent<PolygonCollider2D>();
                _handleCollider = wave.AddComponent<PolygonCollider2D>();
                // The handle collider starts off; a drop on the handle is expected to swap which
                // of the two colliders is enabled.
                _handleCollider.enabled = false;
                _paint = Paint("Wave Paint", wave);
                _handlePaint = Paint("Wave Handle Paint", wave);
                // With the two paints linked, colour given to the main paint is expected on the
                // handle paint once the wave is moved onto the handle, as the end of the third
                // test checks.
                _paint.sibling = _handlePaint;
                _wave = Add<DraggablePatternNew>(wave, ("brushObject", _brush), ("pattern", _paint), ("mainCollider", _mainCollider),
                    ("alternateCollider", _handleCollider), ("alternatePattern", _handlePaint), ("applyRotation", true), ("applySnap", snap));
            });
        }

        static PatternReceiver Receiver(string name, Game3PatternParent pot, Vector2 at, Vector2 size, int maskOrder)
        {
            var go = Go(name, pot.gameObject);
            go.transform.position = at;
            go.AddComponent<BoxCollider2D>().size = size;
            return Add<PatternReceiver>(go, ("patternParent", pot), ("maskSortOrder", maskOrder));
        }

        static GameObject Swatch(string name, Vector2 at, Color color, bool preApply)
        {
            var go = Go(name, null, typeof(BoxCollider2D));
            go.transform.position = at;
            var selected = Go(name + " Selected", go);
            Add<ClickablePaint>(go, ("paintColor", color), ("selection", selected), ("preApply", preApply));
            return selected;
        }

        static PaintablePattern Paint(string name, GameObject pattern)
        {
            var go = Go(name, pattern, typeof(BoxCollider2D));
            go.transform.localPosition = Vector3.zero;
            return Add<PaintablePattern>(go, ("spriteAfterPaint", new Sprite()));
        }

        /// <summary>
        /// Reads the palette's last child, where a drag is expected to leave the copy.
        /// </summary>
        DraggablePatternNew PaletteCopy() => _palette.transform.GetChild(_palette.transform.childCount - 1).GetComponent<DraggablePatternNew>();

        [Fact]
        public void PatternDraggedOntoThePotTurnsSnapsIsMaskedAndThePotCanBeFinished()
        {
            Build();
            // Holds for two frames at (0, 1). The palette copy keeps the name Wave, and its paint
            // child is expected to stay inactive.
            Drag(new Vector2(-6, -3), new Vector2(0, 1), 2);

            var copy = PaletteCopy();
            Assert.NotSame(_wave, copy);
            Assert.Equal("Wave", copy.name);
            Assert.True(copy.isOriginal);
            Assert.Equal(new Vector2(-6, -3), (Vector2)copy.transform.position);
            Assert.False(copy.GetComponentInChildren<PaintablePattern>(true).gameObject.activeSelf);

            Assert.False(_wave.isOriginal);
            Assert.True(_paint.gameObject.activeSelf);
            Near(new Vector3(0, 1, 0), (Vector2)_wave.transform.position);
            // With snapping the expected scale is (1.75, 1.925, 1). The snap: false run in the
            // next test, dropped at (0, 1.5), expects a uniform 1.5 instead.
            Near(new Vector3(1.75f, 1.925f, 1), _wave.transform.localScale);
            Near(Turned10 * new Vector3(1, 0, 0), _wave.transform.rotation * new Vector3(1, 0, 0));
            var paint = _paint.GetComponent<SpriteRenderer>();
            Assert.Equal(SpriteMaskInteraction.VisibleInsideMask, paint.maskInteraction);
            Assert.Equal(7, paint.sortingOrder);

            Assert.True(_ready.activeSelf);
            Host.Click(_ready);
            Host.Frame();
            Assert.Equal("Scenes/Intermission 3 to 4", ActiveScene);
        }

        [Fact]
        public void DroppedOutsideThePatternGoesAndTheHandleOrNeckChangesIt()
        {
            Build();
            Drag(new Vector2(-6, -3), new Vector2(6, 3), 2);
            // Unity's overloaded == makes a destroyed wave compare equal to null. After it, only
            // the palette copy remains.
            Assert.True(_wave == null);
            Assert.Single(Object.FindObjectsOfType<DraggablePatternNew>());
            Assert.True(PaletteCopy().isOriginal);
            Assert.False(_ready.activeSelf);

            Build();
            Drag(new Vector2(-6, -3), new Vector2(4, 0), 2);
            Assert.True(_handlePaint.gameObject.activeSelf);
            Assert.False(_paint.gameObject.activeSelf);
            Assert.True(_handleCollider.enabled);
            Assert.False(_mainCollider.enabled);
            Assert.Equal(9, _handlePaint.GetComponent<SpriteRenderer>().sortingOrder);
            Near(Turned10 * new Vector3(1, 0, 0), _wave.transform.rotation * new Vector3(1, 0, 0));

            Build(snap: false);
            Drag(new Vector2(-6, -3), new Vector2(0, 1.5f), 2);
            Near(new Vector3(1.5f, 1.5f, 1.5f), _wave.transform.localScale);
        }

        [Fact]
        public void BrushesPaintThePlacedPatternInThePickedColourAndGoBack()
        {
            Build();
            Assert.True(_blueSelected.activeSelf);
            Assert.False(_redSelected.activeSelf);
            Drag(new Vector2(-6, -3), new Vector2(0, 1), 2);

            ClickAt(-6, 3);
            Assert.True(_redSelected.activeSelf);
            Assert.False(_blueSelected.activeSelf);
            Assert.Equal(Red, _tip.GetComponent<SpriteRenderer>().color);

            ClickAt(6, -3);
            Assert.False(Cursor.visible);
            ClickAt(0, 1);
            Near(new Vector3(0, 1, 0), _brush.transform.position);
            Assert.Equal(Red, _paint.GetComponent<SpriteRenderer>().color);
            Near(new Vector2(0, 1), (Vector2)_wave.transform.position);
            PressButton(1);
            Assert.Equal(new Vector3(6, -3, 0), _brush.transform.position);
            Assert.True(Cursor.visible);

            ClickAt(6, -3);
            // Pointing at the cancel target for one frame moves the held brush there first, so the
            // next click lands on the cancel object and sends the brush home.
            PointAt(6, -4.5f);
            Host.Frame();
            ClickAt(6, -4.5f);
            Assert.Equal(new Vector3(6, -3, 0), _brush.transform.position);
            Assert.True(Cursor.visible);

            // Picks blue again and drags the sponge onto the wave. The sponge returns at once, but
            // the colour is only checked after one more frame.
            ClickAt(-4, 3);
            Drag(new Vector2(3, -3), new Vector2(0, 1));
            Assert.Equal(new Vector3(3, -3, 0), _sponge.transform.position);
            Assert.True(Cursor.visible);
            Host.Frame();
            Assert.Equal(Blue, _paint.GetComponent<SpriteRenderer>().color);

            // Moving the painted wave onto the handle is expected to carry the blue over to the
            // handle paint.
            Drag(new Vector2(0, 1), new Vector2(4, 0), 2);
            Assert.Equal(Blue, _handlePaint.GetComponent<SpriteRenderer>().color);
        }
    }
}
