/*
 * Swaps the mouse cursor to alternativeCursor while the pointer is over a 2D collider that has a
 * ClickableWardrobe component, and restores the default otherwise. Update raycasts from the mouse
 * every frame, and ApplyCursor only acts when the wanted state differs from _usesAltCursor, so the
 * cursor is not set again on every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalnoren.Game4
{
    public class HandIconChange : MonoBehaviour
    {
        [SerializeField] private Texture2D alternativeCursor;
        [SerializeField] private Vector2 hotspot;
        private bool _usesAltCursor;
        private readonly List<RaycastHit2D> _raycastHits = new List<RaycastHit2D>();

        private void OnDisable()
        {
            // Without this, disabling the component while the alt cursor is shown would leave it
            // on with nothing to switch it back.
            ApplyCursor(false);
        }

        private void ApplyCursor(bool useAltCursor)
        {
            if (useAltCursor == _usesAltCursor) return;
            _usesAltCursor = useAltCursor;
            if (_usesAltCursor)
            {
                Cursor.SetCursor(alternativeCursor, hotspot, CursorMode.Auto);
            }
            else
            {
                CursorManager.RestoreDefaultCursor();
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (!Input.mousePresent) return;
            Camera cam = Camera.main;
            // A pointer over UI, or no main camera, counts as not being over a wardrobe.
            if (cam == null || EventSystem.current.IsPointerOverGameObject())
            {
                ApplyCursor(false);
                return;
            }
            
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            ContactFilter2D cf = new ContactFilter2D().NoFilter();
            Physics2D.Raycast(ray.origin, ray.direction, cf, _raycastHits, float.PositiveInfinity);
            bool changeToAlt = false;

            foreach (RaycastHit2D hit in _raycastHits)
            {
                // Any single hit carrying the component is enough, so the loop stops at the first
                // one.
                if (hit.collider == null) continue;
                ClickableWardrobe comp;
                if (!hit.collider.TryGetComponent(out comp)) continue;
                changeToAlt = true;
                break;
            }

            ApplyCursor(changeToAlt);
        }
    }
}
