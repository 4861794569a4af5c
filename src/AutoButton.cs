/*
 * Base class for UI buttons that pairs the Button and Image on the same GameObject with pointer
 * events. Subclasses supply OnClick, which runs on a pointer click only while the Button is
 * interactable. A pressed flag is set on pointer down and cleared on pointer up. The flag is also
 * reset on enable and disable, and whenever visibility or interactability actually changes, so it
 * does not stay set after the button is hidden or toggled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalnoren
{
    public abstract class AutoButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {
        private Image _image;
        private Button _button;
        private bool _isPressed;

        protected abstract void OnClick();

        /// <summary>
        /// The component is fetched on first access and cached. If there is no Button, the field
        /// stays null and every access calls GetComponent again.
        /// </summary>
        protected Button Button
        {
            get
            {
                return _button == null ? _button = GetComponent<Button>() : _button;
            }
        }

        protected Image Image
        {
            get
            {
                return _image == null ? _image = GetComponent<Image>() : _image;
            }
        }

        public bool IsVisible
        {
            // Visibility means only whether the Image is enabled; the GameObject itself stays
            // active.
            get => Image.enabled;
            set
            {
                if (Image.enabled != value)
                {
                    Image.enabled = value;
                    _isPressed = false;
                }
            }
        }

        public bool IsInteractable
        {
            get => Button.interactable;
            set
            {
                if (Button.interactable != value)
                {
                    Button.interactable = value;
                    _isPressed = false;
                }
            }
        }

        public bool IsPressed => _isPressed;

        protected virtual void OnDisable()
        {
            _isPressed = false;
        }

        protected virtual void OnEnable()
        {
            _isPressed = false;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _isPressed = true;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _isPressed = false;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // The interactable check sits here because pointer events reach this component whether
            // or not the Button is interactable.
            if (IsInteractable)
                OnClick();
        }
    }
}
