/*
 * Makes a text element follow the mouse each frame and show its public text. The screen point is
 * mapped into the parent canvas's local space, converted back to world space, then shifted by
 * offset plus textOffset.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Dalnoren
{
    public class TooltipText : MonoBehaviour
    {

        public string text;
        public Vector2 textOffset;

        [SerializeField] Vector3 offset = new Vector3(0.5f, -0.5f, 0f);
        [SerializeField, HideInInspector] Canvas canvas;
        
        TMP_Text _textUI;

        void Awake()
        {
            _textUI = GetComponent<TMP_Text>();
            canvas = GetComponentInParent<Canvas>();
        }

        void Update()
        {
            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, canvas.worldCamera, out var pos);
            // textOffset adds to offset in x and y only; z comes from offset alone.
            var off = offset + new Vector3(textOffset.x, textOffset.y);
            transform.position = canvas.transform.TransformPoint(pos) + off;
            _textUI.text = text;
        }
    }
}
