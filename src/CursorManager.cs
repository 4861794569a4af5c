/*
 * Holds the default cursor texture and hotspot and exposes a static call that reapplies them,
 * which also runs each time the component is enabled. The first instance to Awake becomes the
 * singleton and is kept across scene loads; any later instance destroys only its own component.
 * Before any Awake has run, Instance falls back to searching the scene.
 */
using UnityEngine;

namespace Dalnoren
{
    public class CursorManager : MonoBehaviour
    {
        [SerializeField] private Texture2D defaultCursor;
        [SerializeField] private Vector2 cursorOffset;
        
        private static CursorManager _instance;

        public static void RestoreDefaultCursor()
        {
            var man = Instance;
            Cursor.SetCursor(man.defaultCursor, man.cursorOffset, CursorMode.Auto);
        }
        
        void OnEnable()
        {
            RestoreDefaultCursor();
        }

        void Awake()
        {
            if (_instance != null)
            {
                Destroy(this);
                return;
            }
            
            _instance = this;
            // DontDestroyOnLoad applies only to root objects, so the GameObject is detached from
            // its parent first.
            transform.parent = null;
            DontDestroyOnLoad(gameObject);
        }

        private static CursorManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<CursorManager>();
                }

                return _instance;
            }
        }
    }
}
