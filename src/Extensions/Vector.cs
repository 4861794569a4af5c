/*
 * Extension and factory helpers for Unity's Vector2, Vector3 and Vector4. Abs, Round, Ceil and
 * Floor apply the matching Mathf function to each component and return a new vector. The Vec2,
 * Vec3 and Vec4 builders assemble a vector from single scalars, from separate components, or from
 * smaller vectors followed or preceded by extra components.
 */
using UnityEngine;

namespace Dalnoren.Extensions {
    public static class Vector {
        public static Vector2 Abs(this Vector2 vec) => new Vector2(Mathf.Abs(vec.x), Mathf.Abs(vec.y));
        public static Vector3 Abs(this Vector3 vec) => new Vector3(Mathf.Abs(vec.x), Mathf.Abs(vec.y), Mathf.Abs(vec.z));
        public static Vector4 Abs(this Vector4 vec) => new Vector4(Mathf.Abs(vec.x), Mathf.Abs(vec.y), Mathf.Abs(vec.z), Mathf.Abs(vec.w));
        
        /// <summary>
        /// Mathf.Round sends a value ending in .5 to the even neighbour, so (0.5, 1.5) becomes (0,
        /// 2).
        /// </summary>
        public static Vector2 Round(this Vector2 vec) => new Vector2(Mathf.Round(vec.x), Mathf.Round(vec.y));
        public static Vector3 Round(this Vector3 vec) => new Vector3(Mathf.Round(vec.x), Mathf.Round(vec.y), Mathf.Round(vec.z));
        public static Vector4 Round(this Vector4 vec) => new Vector4(Mathf.Round(vec.x), Mathf.Round(vec.y), Mathf.Round(vec.z), Mathf.Round(vec.w));

        /// <summary>
        /// Ceil moves each component toward positive infinity, so -1.5 becomes -1, while Floor
        /// below turns -1.5 into -2.
        /// </summary>
        public static Vector2 Ceil(this Vector2 vec) => new Vector2(Mathf.Ceil(vec.x), Mathf.Ceil(vec.y));
        public static Vector3 Ceil(this Vector3 vec) => new Vector3(Mathf.Ceil(vec.x), Mathf.Ceil(vec.y), Mathf.Ceil(vec.z));
        public static Vector4 Ceil(this Vector4 vec) => new Vector4(Mathf.Ceil(vec.x), Mathf.Ceil(vec.y), Mathf.Ceil(vec.z), Mathf.Ceil(vec.w));

        public static Vector2 Floor(this Vector2 vec) => new Vector2(Mathf.Floor(vec.x), Mathf.Floor(vec.y));
        public static Vector3 Floor(this Vector3 vec) => new Vector3(Mathf.Floor(vec.x), Mathf.Floor(vec.y), Mathf.Floor(vec.z));
        public static Vector4 Floor(this Vector4 vec) => new Vector4(Mathf.Floor(vec.x), Mathf.Floor(vec.y), Mathf.Floor(vec.z), Mathf.Floor(vec.w));

        public static Vector2 Vec2(float value) => new Vector2(value, value);
        public static Vector2 Vec2(float x, float y) => new Vector2(x, y);
        public static Vector2 Vec2(Vector2 xy) => new Vector2(xy.x, xy.y);

        /// <summary>
        /// Only this broadcast overload is an extension method, so 2f.Vec3() gives (2, 2, 2); the
        /// Vec2 and Vec4 broadcast forms must be called as Vector.Vec2 and Vector.Vec4.
        /// </summary>
        public static Vector3 Vec3(this float value) => new Vector3(value, value, value);
        public static Vector3 Vec3(float x, float y, float z) => new Vector3(x, y, z);
        public static Vector3 Vec3(Vector3 xyz) => new Vector3(xyz.x, xyz.y, xyz.z);
        /// <summary>
        /// As an extension on Vector2 this appends z, so (1, 2).Vec3(5) gives (1, 2, 5).
        /// </summary>
        public static Vector3 Vec3(this Vector2 xy, float z) => new Vector3(xy.x, xy.y, z);
        public static Vector3 Vec3(float x, Vector2 yz) => new Vector3(x, yz.x, yz.y);

        public static Vector4 Vec4(float value) => new Vector4(value, value, value, value);
        public static Vector4 Vec4(float x, float y, float z, float w) => new Vector4(x, y, z, w);
        public static Vector4 Vec4(Vector2 xy, float z, float w) => new Vector4(xy.x, xy.y, z, w);
        public static Vector4 Vec4(float x, Vector2 yz, float w) => new Vector4(x, yz.x, yz.y, w);
        public static Vector4 Vec4(float x, float y, Vector2 zw) => new Vector4(x, y, zw.x, zw.y);
        /// <summary>
        /// The second argument fills z and w whatever its parameter name, so ((1, 2), (3, 4)) gives
        /// (1, 2, 3, 4).
        /// </summary>
        public static Vector4 Vec4(Vector2 xy, Vector2 yz) => new Vector4(xy.x, xy.y, yz.x, yz.y);
        public static Vector4 Vec4(Vector3 xyz, float w) => new Vector4(xyz.x, xyz.y, xyz.z, w);
        /// <summary>
        /// The three components of the vector argument fill y, z and w in order.
        /// </summary>
        public static Vector4 Vec4(float x, Vector3 yzw) => new Vector4(x, yzw.x, yzw.y, yzw.z);
        public static Vector4 Vec4(Vector4 xyzw) => new Vector4(xyzw.x, xyzw.y, xyzw.z, xyzw.w);
    }
}
