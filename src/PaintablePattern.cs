/*
 * Switches a pattern sprite from its unpainted to its painted look. ApplyColor stores a color on
 * this pattern and on its sibling. Update then applies that color and the painted sprite each
 * frame. The mask calls set whether the sprite is drawn only inside a receiver's mask.
 */
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    [RequireComponent(typeof(SpriteRenderer))]
    public class PaintablePattern : MonoBehaviour
    {
        [SerializeField] private SpriteRenderer spriteRenderer;
        public PaintablePattern sibling;
        [SerializeField] private Sprite spriteAfterPaint;
        [SerializeField] private Sprite spriteBeforePaint;
        
        private Color _colorToApply = Color.white;
        private bool _isColored;

        void Awake()
        {
            if (spriteRenderer == null)
            {
                spriteRenderer = GetComponent<SpriteRenderer>();
            }

            // With no painted sprite assigned, the sprite the renderer shows in the editor becomes
            // the painted look.
            if (spriteAfterPaint == null)
            {
                spriteAfterPaint = spriteRenderer.sprite;
            }

            // The unpainted sprite is shown from the start, until a color is applied.
            spriteRenderer.sprite = spriteBeforePaint;
        }

        public void DisableMask()
        {
            spriteRenderer.maskInteraction = SpriteMaskInteraction.None;
        }

        private void ApplyColorSelf(Color color)
        {
            _colorToApply = color;
            _isColored = true;
        }

        public void ApplyColor(Color color)
        {
            ApplyColorSelf(color);
            if (sibling != null)
            {
                // Only ApplyColorSelf is called on the sibling, so paint passes one step and
                // cannot loop between two patterns that point at each other.
                sibling.ApplyColorSelf(color);
            }
        }

        public void EnableMask(PatternReceiver receiver)
        {
            // The receiver's sort order is copied, so the sprite draws in the receiver's layer
            // while it is clipped to the mask.
            spriteRenderer.sortingOrder = receiver.maskSortOrder;
            spriteRenderer.maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
        }

        void Update()
        {
            // Once colored, the color and sprite are set again every frame, which overrides any
            // other change to them.
            if (_isColored)
            {
                spriteRenderer.color = _colorToApply;
                spriteRenderer.sprite = spriteAfterPaint;
            }
        }
    }
}
