// A plain stand-in for Unity (see README.md): cameras (orthographic, for the space conversions),
// renderers, materials, sprites and canvases. Nothing is drawn; their state is kept and readable.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float NearClipPlane = 0.3f;
        [SerializeField] private float m_OrthographicSize = 5;
        [SerializeField] private Rect m_Rect = new Rect(0, 0, 1, 1);

        public float orthographicSize { get => m_OrthographicSize; set => m_OrthographicSize = value; }
        public Rect rect { get => m_Rect; set => m_Rect = value; }

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (var c in Engine.components)
                    if (c is Camera cam && cam.isActiveAndEnabled && cam.gameObject.tag == "MainCamera") return cam;
                return null;
            }
        }

        /// <summary>Screen pixels through the viewport rect to world units; z is the distance ahead.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float pixelX = m_Rect.x * Screen.width, pixelY = m_Rect.y * Screen.height;
            float pixelWidth = m_Rect.width * Screen.width, pixelHeight = m_Rect.height * Screen.height;
            float halfHeight = m_OrthographicSize, halfWidth = m_OrthographicSize * pixelWidth / pixelHeight;
            var local = new Vector3(((position.x - pixelX) / pixelWidth * 2 - 1) * halfWidth,
                ((position.y - pixelY) / pixelHeight * 2 - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, NearClipPlane)), transform.rotation * Vector3.forward);
    }

    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;
        [SerializeField] private int m_SortingOrder;
        [SerializeField] private string m_SortingLayerName = "Default";
        private Material m_Material;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public int sortingOrder { get => m_SortingOrder; set => m_SortingOrder = value; }
        public string sortingLayerName { get => m_SortingLayerName; set => m_SortingLayerName = value; }
        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material => m_Material ??= new Material();
    }

    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private SpriteMaskInteraction m_MaskInteraction;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Color color { get => m_Color; set => m_Color = value; }
        public SpriteMaskInteraction maskInteraction { get => m_MaskInteraction; set => m_MaskInteraction = value; }
    }

    public class Material : Object
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        internal Material() { }
        public void SetFloatArray(int nameID, float[] values) => m_Values[nameID] = (float[])values.Clone();
        public void SetInt(int nameID, int value) => m_Values[nameID] = value;
        public float[] GetFloatArray(int nameID) => m_Values.TryGetValue(nameID, out var v) ? (float[])v : null;
        public int GetInt(int nameID) => m_Values.TryGetValue(nameID, out var v) ? (int)v : 0;
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> Ids = new Dictionary<string, int>();

        internal Shader() { }
        public static int PropertyToID(string name)
        {
            if (!Ids.TryGetValue(name, out var id)) Ids[name] = id = Ids.Count + 1;
            return id;
        }
    }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The size is discarded here; Unity creates a texture of that width and height.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        [SerializeField] private Camera m_WorldCamera;
        public Camera worldCamera { get => m_WorldCamera; set => m_WorldCamera = value; }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// The screen point on the rectangle's plane, in its local space. Without a camera the screen
        /// point is the world point (an overlay canvas).
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            var plane = rect.position.z;
            var world = cam == null
                ? new Vector3(screenPoint.x, screenPoint.y, plane)
                : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, plane - cam.transform.position.z));
            localPoint = rect.InverseTransformPoint(world);
            // Always true here; Unity returns false when the screen ray cannot meet the
            // rectangle's plane.
            return true;
        }
    }
}
