/*
 * A jigsaw piece that, on drop, finds every group piece whose origin is within 0.25 units and
 * whose colliders come within 0.25 of its body. It merges them and itself under a new "Combined
 * Piece" object that carries a fresh PuzzlePiece. The merged pieces lose their PuzzlePiece and
 * Rigidbody2D and leave the group list, which gains the new piece. Bodies are made kinematic so
 * physics doesn't move them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalnoren.Game
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class PuzzlePiece : Draggable
    {
        private static readonly List<Collider2D> ColliderCacheList = new List<Collider2D>(8);
        private static readonly List<PuzzlePiece> CombinationCacheList = new List<PuzzlePiece>(4);

        public PuzzleGroup Group { get; private set; }
        public Rigidbody2D Body { get; private set; }

        public const float DistanceThreshold = 0.25f;

        private void Awake()
        {
            Body = GetComponent<Rigidbody2D>();
            Body.bodyType = RigidbodyType2D.Kinematic;
        }

        private void Start()
        {
            // Skipped when a merge has already set Group.
            if (Group == null)
                Group = GetComponentInParent<PuzzleGroup>();
        }

        public override void OnDrop(Vector2 startPosition, Vector2 mousePosition)
        {
            var position = transform.position;
            CombinationCacheList.Clear();
            foreach (var other in Group.AllPieces)
            {
                if (other == this)
                {
                    CombinationCacheList.Add(other);
                    continue;
                }

                if (other.Group != Group)
                {
                    Debug.LogError("Puzzle piece group does not match!");
                    continue;
                }

                // simple position check first
                if (Vector3.Distance(position, other.transform.position) > DistanceThreshold)
                    continue;

                // Gathers colliders on the other piece's body object and its children, into a
                // shared static list that is refilled each call.
                other.Body.GetComponentsInChildren(ColliderCacheList);
                foreach (var collider in ColliderCacheList)
                {
                    // This is the gap between this body's colliders and that collider; overlapping
                    // gives a negative value, which also passes.
                    var distance = Body.Distance(collider).distance;
                    if (distance <= DistanceThreshold)
                    {
                        CombinationCacheList.Add(other);
                        break;
                    }
                }
            }

            // If only this piece is listed, nothing was close enough and no merge happens.
            if (CombinationCacheList.Count <= 1)
                return;

            // Children get zero local position after reparenting, so they all sit at the new
            // object's origin. Placing the combined object at the pieces' average position then
            // moves them all to that point.
            var combine = new GameObject("Combined Piece");
            var averagePosition = Vector3.zero;
            foreach (var piece in CombinationCacheList)
            {
                var pieceTransform = piece.transform;
                averagePosition += pieceTransform.position;
                Group.AllPieces.Remove(piece);
                pieceTransform.parent = combine.transform;
                pieceTransform.localPosition = Vector3.zero;
                // Destroy is deferred to the end of the frame, so piece.Body can still be read on
                // the next line.
                Destroy(piece);
                Destroy(piece.Body);
            }

            averagePosition /= CombinationCacheList.Count;
            combine.transform.parent = Group.transform;
            combine.transform.position = averagePosition;

            // RequireComponent makes AddComponent add a Rigidbody2D too, and Awake runs at once
            // and makes it kinematic.
            var newPiece = combine.AddComponent<PuzzlePiece>();
            newPiece.Group = Group;
            Group.AllPieces.Add(newPiece);
        }
    }
}
