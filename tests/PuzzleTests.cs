/*
 * Drives PuzzleGroup and PuzzlePiece through mouse drags. Pieces of the same group dropped in
 * place next to a neighbour are expected to merge under a new parent, which carries the only
 * PuzzlePiece. The label reads SOLVED! once one piece is left. Each drag is followed by one frame
 * before the hierarchy is checked.
 */
using Dalnoren.Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>
    /// Job 14: a three-part strip puzzle, driven through InputController. Every piece's pivot is
    /// the picture's centre, so a piece is in place at (0,0); its collider is offset to its part.
    /// The left piece starts in place.
    /// </summary>
    public class PuzzleTests : SceneTest
    {
        Text _label;
        PuzzleGroup _group, _otherGroup;
        GameObject _left, _middle, _right, _stranger;

        /// <summary>
        /// groupAt moves only the group. Pieces are still placed by world position after parenting,
        /// so their world spots do not shift with it.
        /// </summary>
        void Build(bool withOtherPuzzle = false, Vector2 groupAt = default)
        {
            Load(() =>
            {
                GameRig.Build();
                _label = Go("Label", null, typeof(RectTransform)).AddComponent<Text>();
                _group = Go("Puzzle").AddComponent<PuzzleGroup>();
                _group.transform.position = groupAt;
                _left = Piece("Left", _group, new Vector2(0, 0), -1);
                _middle = Piece("Middle", _group, new Vector2(0, -3), 0);
                _right = Piece("Right", _group, new Vector2(4, -3), 1);
                if (!withOtherPuzzle) return;
                _otherGroup = Go("Other Puzzle").AddComponent<PuzzleGroup>();
                _stranger = Piece("Stranger", _otherGroup, new Vector2(-4, 3), 0);
                Piece("Stranger's Partner", _otherGroup, new Vector2(4, 3), 1);
            });
        }

        static GameObject Piece(string name, PuzzleGroup group, Vector2 at, float part)
        {
            var go = Go(name, group.gameObject);
            go.transform.position = at;
            // The pivot is the picture's centre, so the collider offset puts the grab point one
            // unit left of, on, or one unit right of the piece's position.
            go.AddComponent<BoxCollider2D>().offset = new Vector2(part, 0);
            go.AddComponent<PuzzlePiece>();
            return go;
        }

        [Fact]
        public void PiecesDroppedInPlaceMergeUntilThePuzzleIsSolved()
        {
            Build();
            // Grabs the middle piece at its collider (0, -3) and drops it at (0, 0), its place
            // next to the left piece.
            Drag(new Vector2(0, -3), new Vector2(0, 0));
            Frames(1);
            var combined = _middle.transform.parent;
            Assert.Same(combined, _left.transform.parent);
            Assert.Same(_group.transform, combined.parent);
            Assert.NotNull(combined.GetComponent<PuzzlePiece>());
            Assert.Null(_left.GetComponent<PuzzlePiece>());
            Assert.Null(_middle.GetComponent<PuzzlePiece>());
            Assert.Equal(2, _group.transform.childCount);
            Assert.Equal("", _label.text);

            // The right piece's collider is at (5, -3). Shifting the pointer by (-4, 3) is
            // expected to take the piece from (4, -3) to (0, 0).
            Drag(new Vector2(5, -3), new Vector2(1, 0));
            Frames(1);
            Assert.Equal(1, _group.transform.childCount);
            Assert.Same(_group.transform.GetChild(0), _right.transform.parent);
            Assert.Same(_right.transform.parent, combined.parent);
            Assert.Equal("SOLVED!", _label.text);
        }

        [Fact]
        public void AGroupAwayFromTheOriginMergesItsPiecesWhereTheyWereDropped()
        {
            Build(groupAt: new Vector2(1.5f, -1));
            Drag(new Vector2(0, -3), new Vector2(0, 0));
            Frames(1);
            Assert.NotSame(_group.transform, _middle.transform.parent);
            // The merged pieces keep world (0, 0) even though the group sits at (1.5, -1).
            Near(Vector3.zero, _left.transform.position);
            Near(Vector3.zero, _middle.transform.position);
        }

        [Fact]
        public void PiecesApartOutOfPlaceOrFromAnotherPuzzleDoNotMerge()
        {
            Build(withOtherPuzzle: true);
            // The right piece alone in place is not next to the left one, so it does not merge.
            // The middle piece then lands at (0.5, 0), off its place. Stranger lands in place but
            // belongs to the other group.
            Drag(new Vector2(5, -3), new Vector2(1, 0));
            Frames(1);
            Assert.Same(_group.transform, _right.transform.parent);
            Assert.NotNull(_right.GetComponent<PuzzlePiece>());

            Drag(new Vector2(0, -3), new Vector2(0.5f, 0));
            Frames(1);
            Assert.Same(_group.transform, _middle.transform.parent);

            Drag(new Vector2(-4, 3), new Vector2(0, 0));
            Frames(1);
            Assert.Same(_otherGroup.transform, _stranger.transform.parent);
            Assert.Same(_group.transform, _left.transform.parent);
            Assert.Equal(3, _group.transform.childCount);
        }
    }
}
