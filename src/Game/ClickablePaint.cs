/*
 * A paint swatch that becomes the selected colour when clicked, or at Start when preApply is set.
 * It then hides the selection marker of every active swatch, tints the brush tip and shows its own
 * marker.
 */
using Dalnoren.Game.Game3;
using UnityEngine;

namespace Dalnoren.Game
{
    public class ClickablePaint : Clickable
    {
        public Color paintColor;

        public PaintPatternControl patternParent;

        public GameObject selection;
        public static Color SelectedColor;
        public bool preApply;

        private void Start()
        {
            if (preApply) Apply();
        }

        public void Apply()
        {
            // The colour is static, so DraggableBrush paints with whichever swatch applied last.
            SelectedColor = paintColor;
            var ps = FindObjectsOfType<ClickablePaint>();
            foreach (var p in ps)
                p.selection.SetActive(false);

            FindObjectOfType<BrushTip>().GetComponent<SpriteRenderer>().color = paintColor;
            selection.SetActive(true);
        }

        public override void OnClick(Vector2 mousePosition)
        {
            Apply();
        }
    }
}
