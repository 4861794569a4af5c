/*
 * Letterboxes or pillarboxes the attached camera so its viewport keeps the reference aspect ratio,
 * 16:9 by default. The normalized viewport rect is recomputed only when the screen size changes.
 * OnPreRender first clears the whole screen to black, so the bars outside the viewport show no
 * leftover pixels. OnDisable restores the full-screen rect and zeroes the cached size, so
 * re-enabling forces a recompute.
 */
using UnityEngine;

namespace Dalnoren
{
    public class CameraAspectFitter : MonoBehaviour
    {
        private int _cachedWidth;
        private int _cachedHeight;
        private Camera _camera;

        [SerializeField]
        private float referenceWidth = 16.0f;

        [SerializeField]
        private float referenceHeight = 9.0f;

        void Awake()
        {
            _camera = GetComponent<Camera>();
        }

        void OnDisable()
        {
            _camera.rect = new Rect(0, 0, 1, 1);
            _cachedWidth = 0;
            _cachedHeight = 0;
        }

        void OnPreRender()
        {
            GL.Clear(false, true, Color.black);
        }

        void Update()
        {
            if (_cachedWidth == Screen.width && _cachedHeight == Screen.height)
                return;

            _cachedWidth = Screen.width;
            _cachedHeight = Screen.height;

            float targetAspectRatio = referenceWidth / referenceHeight;
            float widthOffset = 0;
            float heightOffset = 0;
            float scaleWidth = Screen.width;
            float scaleHeight = Screen.height;

            float screenAspectRatio = scaleWidth / scaleHeight;

            // Example: a 2560x1080 screen has aspect 2.37, which is greater than 1.78. So
            // scaleWidth = 1.778*1080 = 1920 and each side bar is (2560-1920)/2 = 320 px, giving a
            // rect x of 0.125 and a width of 0.75.
            if (screenAspectRatio > targetAspectRatio)
            {
                scaleWidth = targetAspectRatio * scaleHeight;
                widthOffset = (Screen.width - scaleWidth) * 0.5f;
            }
            else if (screenAspectRatio < targetAspectRatio)
            {
                scaleHeight = scaleWidth / targetAspectRatio;
                heightOffset = (Screen.height - scaleHeight) * 0.5f;
            }
            
            _camera.rect = new Rect(widthOffset / Screen.width, heightOffset / Screen.height, scaleWidth / Screen.width, scaleHeight / Screen.height);
        }
    }
}
