/*
 * Lists the PuzzlePiece components on its direct children and shows "SOLVED!" in the first Text
 * found once one piece remains. PuzzlePiece edits AllPieces directly when pieces merge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Dalnoren.Game
{
    public class PuzzleGroup : MonoBehaviour
    {
        public List<PuzzlePiece> AllPieces { get; private set; }

        private Text _text;

        private void Awake()
        {
            AllPieces = new List<PuzzlePiece>(transform.childCount);
            _text = FindObjectOfType<Text>();
        }

        private void Start()
        {
            RefreshPieces();
        }

        public void RefreshPieces()
        {
            var childCount = transform.childCount;
            AllPieces.Clear();
            // Capacity only grows, so refills avoid reallocating.
            AllPieces.Capacity = Math.Max(AllPieces.Capacity, childCount);
            for (var i = 0; i < childCount; i++)
            {
                var piece = transform.GetChild(i).GetComponent<PuzzlePiece>();
                if (piece != null)
                {
                    AllPieces.Add(piece);
                }
            }
        }

        /// <summary>
        /// Solved when exactly one piece is listed, meaning the others were merged into it.
        /// </summary>
        public bool IsSolved => AllPieces.Count == 1;

        public void Update()
        {
            _text.text = IsSolved ? "SOLVED!" : "";
        }
    }
}
