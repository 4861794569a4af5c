/*
 * Exercises pointer handling with a scene holding a shelf of draggable brushes, a wardrobe that
 * swaps itself for a hidden clothes object when clicked, a sign with a bilingual tooltip, and a
 * counter whose clicks can be switched on. Each test calls Build, which loads the scene through
 * Load and keeps references in fields. The tests then drive the pointer with PointAt, mouse-button
 * changes, Host.Frame and ClickAt, and check positions, active flags and the tooltip text. They
 * cover drag depth and snap-back, tooltip placement and clearing, shelf shuffling, and input being
 * ignored while time is scaled down, over UI, during a drag or when a clickable is disabled.
 */
using System.Linq;
using Dalnoren.Game;
using TMPro;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 7: pointer input through InputController.</summary>
    public class InputControllerTests : SceneTest
    {
        GameRig _rig;
        DraggableBrush[] _brushes;
        GameObject _wardrobe, _clothes;
        Counter _counter;

        /// <summary>
        /// Test-only Clickable whose EnableClick follows the public on flag and whose OnClick only
        /// counts. The clicks count shows whether a click reached OnClick while EnableClick was
        /// false or true.
        /// </summary>
        class Counter : Clickable
        {
            public bool on;
            public int clicks;
            public override bool EnableClick => on;
            public override void OnClick(Vector2 mousePosition) => clicks++;
        }

        /// <summary>
        /// The tests treat an empty string here as no tooltip being shown.
        /// </summary>
        string Tooltip => _rig.Tooltip.GetComponent<TMP_Text>().text;

        /// <summary>
        /// The default of 4 gives the four z values asserted in ClicksDragsAndTooltips; the shuffle
        /// test calls Build(6) for the same layout with more brushes.
        /// </summary>
        void Build(int brushCount = 4)
        {
            Load(() =>
            {
                _rig = GameRig.Build();
                var shelf = Go("Shelf");
                // The brushes are created under this shelf, which the input controller gets as
                // sortParent; the tests read depth order from the brushes' z values.
                _rig.Input.sortParent = shelf;
                _brushes = Enumerable.Range(0, brushCount).Select(i =>
                {
                    var go = Go("Brush " + i, shelf, typeof(BoxCollider2D));
                    // Brush i sits at x = -3 + 2i on y 0, so four brushes land at x -3, -1, 1 and
                    // 3, two units apart, each with its own BoxCollider2D.
                    go.transform.position = new Vector3(-3 + 2 * i, 0, 0);
                    return go.AddComponent<DraggableBrush>();
                }).ToArray();

                _clothes = Go("Clothes");
                _clothes.SetActive(false);
                // The wardrobe at (0,3), the counter at (4,3), the sign at (0,-3) and the brushes
                // on y 0 do not share points, so each ClickAt or PointAt coordinate aims at one
                // object.
                _wardrobe = Go("Wardrobe", null, typeof(BoxCollider2D));
                _wardrobe.transform.position = new Vector3(0, 3, 0);
                Add<ClickableWardrobe>(_wardrobe, ("enableThese", new[] { _clothes }));

                var sign = Go("Sign", null, typeof(BoxCollider2D));
                sign.transform.position = new Vector3(0, -3, 0);
                // Widening the collider to 4 by 1 makes it span x from -2 to 2 around the sign's
                // centre. The tooltip checks point at x 1 and -1 inside it and at x 3 outside it.
                sign.GetComponent<BoxCollider2D>().size = new Vector2(4, 1);
                Add<TooltipProvider>(sign, ("greek", "Κανάτα"), ("english", "Jug")).tooltipOffset = new Vector2(0, 1);

                var counter = Go("Counter", null, typeof(BoxCollider2D));
                counter.transform.position = new Vector3(4, 3, 0);
                _counter = counter.AddComponent<Counter>();
            });
        }

        [Fact]
        public void ClicksDragsAndTooltips()
        {
            Build();
            // Four brushes get z values 0, -0.25, -0.5 and -0.75, in steps of 0.25. Sorting before
            // the comparison keeps the check independent of which brush got which depth, because
            // the start order is shuffled.
            Assert.Equal(new[] { -0.75f, -0.5f, -0.25f, 0f }, _brushes.Select(b => b.transform.position.z).OrderBy(z => z));

            // back is the brush with z 0, the largest of the four values. Pressing on it moves it
            // to -0.75, the smallest value.
            var back = _brushes.First(b => b.transform.position.z == 0);
            var from = (Vector2)back.transform.position;
            PointAt(from.x, from.y);
            Input.SetMouseButton(0, true);
            Host.Frame();
            Assert.Equal(-0.75f, back.transform.position.z);
            // While the button is held the brush follows the pointer to (from.x + 1, 2) and keeps
            // z -0.75. After release it is back at its own x and y 0 but still at -0.75.
            PointAt(from.x + 1, 2);
            Host.Frame();
            Near(new Vector3(from.x + 1, 2, -0.75f), back.transform.position);
            Input.SetMouseButton(0, false);
            Host.Frame();
            Assert.Equal(new Vector3(from.x, 0, -0.75f), back.transform.position);

            // One click on the wardrobe activates the object listed in enableThese and deactivates
            // the wardrobe itself.
            ClickAt(0, 3);
            Assert.True(_clothes.activeSelf);
            Assert.False(_wardrobe.activeSelf);

            // With the pointer at x 1 the tooltip sits at (1.5, -2.5), and with the pointer at x
            // -1 it sits at (-0.5, -2.5). It follows the pointer's 2-unit move along x while its y
            // stays the same.
            PointAt(1, -3);
            Frames(2);
            Assert.Equal("Κανάτα", Tooltip);
            Near(new Vector3(1.5f, -2.5f, 0), _rig.Tooltip.transform.position);
            PointAt(-1, -3);
            Frames(2);
            Near(new Vector3(-0.5f, -2.5f, 0), _rig.Tooltip.transform.position);
            // x 3 lies outside the collider's span of -2 to 2, so the text goes back to empty.
            PointAt(3, -3);
            Frames(2);
            Assert.Equal("", Tooltip);
        }

        [Fact]
        public void TheShelfOrderIsShuffledAtStart()
        {
            // The start order is random, so one build may come out in descending z order by
            // chance. Up to three builds of six brushes are tried, and the loop stops at the first
            // one that is not sorted.
            bool shuffled = false;
            for (int run = 0; run < 3 && !shuffled; run++)
            {
                Build(6);
                var zs = _brushes.Select(b => b.transform.position.z).ToArray();
                // zs is in creation order, so shuffled is true as soon as the brushes are not in
                // steadily falling z.
                shuffled = !zs.SequenceEqual(zs.OrderByDescending(z => z));
            }
            Assert.True(shuffled);
        }

        [Fact]
        public void NothingWhilePausedOrOverUi()
        {
            Build();
            PointAt(1, -3);
            Frames(2);
            Assert.Equal("Κανάτα", Tooltip);

            // A time scale of 0.4 counts as paused here: the tooltip already shown clears, and a
            // click on the wardrobe leaves the clothes hidden.
            Time.timeScale = 0.4f;
            Frames(2);
            Assert.Equal("", Tooltip);
            ClickAt(0, 3);
            Assert.False(_clothes.activeSelf);

            Time.timeScale = 1;
            // PointerOverUI blocks both the tooltip and the click even at full time scale.
            // Clearing it lets the same click through, which ties the earlier misses to the flag.
            Host.PointerOverUI = true;
            PointAt(1, -3);
            Frames(2);
            Assert.Equal("", Tooltip);
            ClickAt(0, 3);
            Assert.False(_clothes.activeSelf);

            Host.PointerOverUI = false;
            ClickAt(0, 3);
            Assert.True(_clothes.activeSelf);
        }

        [Fact]
        public void NoTooltipWhileDraggingAndNoClickWhileDisabled()
        {
            Build();
            var brush = _brushes[0];
            // Brush 0 is pressed at (-3,0) and carried over the sign while held. It follows to
            // (1,-3) with its z unchanged, and the sign's tooltip stays empty until the button is
            // released.
            PointAt(-3, 0);
            Input.SetMouseButton(0, true);
            Host.Frame();
            PointAt(1, -3);
            Frames(2);
            Near(new Vector3(1, -3, brush.transform.position.z), brush.transform.position);
            Assert.Equal("", Tooltip);
            Input.SetMouseButton(0, false);
            Frames(2);
            Assert.Equal("Κανάτα", Tooltip);

            // on starts false, so the first click is dropped and only the click after setting on
            // is counted.
            ClickAt(4, 3);
            Assert.Equal(0, _counter.clicks);
            _counter.on = true;
            ClickAt(4, 3);
            Assert.Equal(1, _counter.clicks);
        }
    }
}
