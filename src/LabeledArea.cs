/*
 * Shows a localized label while the mouse is over this object. Each frame the mouse's world point
 * is tested against every Collider2D on the object. On a hit, the label text is set and the
 * children are shown; otherwise the text is cleared and the children are hidden.
 */
using Dalnoren;
using TMPro;
using UnityEngine;

namespace Dalnoren
{
    public class LabeledArea : MonoBehaviour
    {
        [SerializeField] private TMP_Text uiTextObject;
        [SerializeField] private string greek;
        [SerializeField] private string english;

        /// <summary>
        /// The text is chosen on each read, so a change of locale shows up on the next hover frame.
        /// </summary>
        public string Message => Localization.Locale == Locale.Greek ? greek : english;
        
        private Collider2D[] _colliders2D;

        private void Awake()
        {
            // Colliders are gathered once, so colliders added later are not tested.
            _colliders2D = GetComponents<Collider2D>();
        }

        private void SetChildrenVisibility(bool value)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(value);
            }
        }
        
        private void Update()
        {
            var mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            foreach (var collider2 in _colliders2D)
            {
                // OverlapPoint uses only x and y, so the z from ScreenToWorldPoint does not
                // matter.
                if (collider2.OverlapPoint(mp))
                {
                    uiTextObject.text = Message;
                    SetChildrenVisibility(true);
                    // The first collider that contains the point is enough; the rest are skipped.
                    return;
                }
            }

            uiTextObject.text = "";
            SetChildrenVisibility(false);
        }
    }
}
