/*
 * Builds new Unity vectors from the components of an existing Vector2, Vector3 or Vector4,
 * picking, repeating or reordering them as the letters of the method name spell out. The methods
 * are static extension methods that do not depend on one another. A call reads float fields from
 * its copied receiver and passes them straight to a Vector2, Vector3 or Vector4 constructor, with
 * no arithmetic, no shared state and no required call order. The receiver type chooses the group
 * of overloads. The name length chooses the result type: two letters give a Vector2, three a
 * Vector3 and four a Vector4.
 */
namespace Dalnoren.Extensions
{
    /// <summary>
    /// C# only allows extension methods in a non-generic static class, and callers see them only
    /// after a using directive for Dalnoren.Extensions. Without that directive, v.yx() does not
    /// compile. The class has no fields, so calls keep nothing between them. Overloads that share a
    /// name, such as xy, differ only in the type of the receiver. The compiler binds to the
    /// overload whose this parameter matches the static type of the expression, so a Vector3
    /// variable always reaches the Vector3 version.
    /// </summary>
    public static class VectorSwizzleExtensions
    {
        // ===== Vector2 (2-component) -> returns Vector2 or Vector3 or Vector4
        public static UnityEngine.Vector2 xx(this UnityEngine.Vector2 v) => new UnityEngine.Vector2(v.x, v.x);
        /// <summary>
        /// Swaps the two components: (3, 8) gives (8, 3). This only reorders and never negates, so
        /// it is not a 90-degree rotation. That rotation would turn (3, 8) into (-8, 3), which no
        /// method here can produce.
        /// </summary>
        public static UnityEngine.Vector2 yx(this UnityEngine.Vector2 v) => new UnityEngine.Vector2(v.y, v.x);
        /// <summary>
        /// Identity reorder on a Vector2: (3, 8) gives (3, 8). The result is still a separate
        /// value. Assigning to its fields later leaves v as it was, and the call cannot be used as
        /// an assignment target to write back into v.
        /// </summary>
        public static UnityEngine.Vector2 xy(this UnityEngine.Vector2 v) => new UnityEngine.Vector2(v.x, v.y);
        /// <summary>
        /// Puts y in both slots: (3, 8) gives (8, 8). The four two-letter names are listed with the
        /// first letter changing fastest (xx, yx, xy, yy), the same order used by every later
        /// group.
        /// </summary>
        public static UnityEngine.Vector2 yy(this UnityEngine.Vector2 v) => new UnityEngine.Vector2(v.y, v.y);
        /// <summary>
        /// From here a Vector2 receiver returns a Vector3. There is no z to read, so every slot is
        /// filled from x or y: (3, 8) gives (3, 3, 3). Unity's implicit Vector2-to-Vector3
        /// conversion would put 0 in z; no slot produced here is ever a default 0.
        /// </summary>
        public static UnityEngine.Vector3 xxx(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.x, v.x, v.x);
        /// <summary>
        /// Gives (8, 3, 3) for (3, 8). The eight three-letter names over x and y are 2 cubed. They
        /// run xxx, yxx, xyx, yyx, followed by the same four prefixes with y in the last slot.
        /// </summary>
        public static UnityEngine.Vector3 yxx(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.y, v.x, v.x);
        /// <summary>
        /// Gives (3, 8, 3) for (3, 8): the original pair in the first two slots, with x repeated in
        /// z. Calling the Vector3 xy on that result gives back (3, 8).
        /// </summary>
        public static UnityEngine.Vector3 xyx(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.x, v.y, v.x);
        /// <summary>
        /// Gives (8, 8, 3) for (3, 8). This is the last name in the group of four that ends in x.
        /// </summary>
        public static UnityEngine.Vector3 yyx(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.y, v.y, v.x);
        /// <summary>
        /// Starts the group of four whose last letter is y. The first two letters repeat the order
        /// of the group above. For (3, 8) the result is (3, 3, 8).
        /// </summary>
        public static UnityEngine.Vector3 xxy(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.x, v.x, v.y);
        /// <summary>
        /// Gives (8, 3, 8) for (3, 8). y appears in both outer slots and x sits in the middle.
        /// </summary>
        public static UnityEngine.Vector3 yxy(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.y, v.x, v.y);
        /// <summary>
        /// Gives (3, 8, 8) for (3, 8). The pair stays in order and y is copied into z. The implicit
        /// conversion to Vector3 would give (3, 8, 0) instead.
        /// </summary>
        public static UnityEngine.Vector3 xyy(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.x, v.y, v.y);
        /// <summary>
        /// Copies y into all three slots: (3, 8) gives (8, 8, 8). This ends the Vector2-to-Vector3
        /// overloads.
        /// </summary>
        public static UnityEngine.Vector3 yyy(this UnityEngine.Vector2 v) => new UnityEngine.Vector3(v.y, v.y, v.y);
        /// <summary>
        /// Four-letter names return a Vector4. With only x and y as sources there are 2 to the
        /// fourth power, 16, names, still listed with the leftmost letter changing fastest. For (3,
        /// 8), xxxx gives (3, 3, 3, 3).
        /// </summary>
        public static UnityEngine.Vector4 xxxx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.x);
        public static UnityEngine.Vector4 yxxx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.x);
        public static UnityEngine.Vector4 xyxx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.x);
        /// <summary>
        /// Gives (8, 8, 3, 3) for (3, 8): two copies of y, then two copies of x.
        /// </summary>
        public static UnityEngine.Vector4 yyxx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.x);
        public static UnityEngine.Vector4 xxyx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.x);
        /// <summary>
        /// Gives (8, 3, 8, 3) for (3, 8): the swapped pair written twice. It equals the
        /// two-component yx result repeated.
        /// </summary>
        public static UnityEngine.Vector4 yxyx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.x);
        /// <summary>
        /// Gives (3, 8, 8, 3) for (3, 8), a mirror-symmetric pattern, so reversing the four slots
        /// gives the same vector.
        /// </summary>
        public static UnityEngine.Vector4 xyyx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.x);
        public static UnityEngine.Vector4 yyyx(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.x);
        /// <summary>
        /// Starts the eight names whose last letter is y. The eight before this line all end in x.
        /// For (3, 8), xxxy gives (3, 3, 3, 8).
        /// </summary>
        public static UnityEngine.Vector4 xxxy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.y);
        public static UnityEngine.Vector4 yxxy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.y);
        /// <summary>
        /// Gives (3, 8, 3, 8) for (3, 8): the unchanged pair written twice into one Vector4.
        /// </summary>
        public static UnityEngine.Vector4 xyxy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.y);
        public static UnityEngine.Vector4 yyxy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.y);
        /// <summary>
        /// Gives (3, 3, 8, 8) for (3, 8): each component doubled in place rather than interleaved
        /// as in xyxy.
        /// </summary>
        public static UnityEngine.Vector4 xxyy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.y);
        public static UnityEngine.Vector4 yxyy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.y);
        public static UnityEngine.Vector4 xyyy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.y);
        /// <summary>
        /// Copies y into all four slots: (3, 8) gives (8, 8, 8, 8). This is the last Vector2
        /// overload. Names that mention z or w are not defined for Vector2, so v.zx() on a Vector2
        /// fails to compile rather than reading a 0.
        /// </summary>
        public static UnityEngine.Vector4 yyyy(this UnityEngine.Vector2 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.y);

        // ===== Vector3 (3-component) -> returns Vector2 or Vector3 or Vector4
        public static UnityEngine.Vector2 xx(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.x, v.x);
        /// <summary>
        /// Gives (2, 1) for (1, 2, 3). z is discarded, and x and y swap places.
        /// </summary>
        public static UnityEngine.Vector2 yx(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.y, v.x);
        /// <summary>
        /// Gives (3, 1) for (1, 2, 3). The result's x field holds the source z, and its y field
        /// holds the source x.
        /// </summary>
        public static UnityEngine.Vector2 zx(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.z, v.x);
        /// <summary>
        /// Keeps x and y and drops z: (1, 2, 3) gives (1, 2). These are the same values Unity's
        /// implicit Vector3-to-Vector2 conversion yields, but here the truncation is written out at
        /// the call site.
        /// </summary>
        public static UnityEngine.Vector2 xy(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.x, v.y);
        public static UnityEngine.Vector2 yy(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.y, v.y);
        public static UnityEngine.Vector2 zy(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.z, v.y);
        /// <summary>
        /// Drops y and keeps x and z: (1, 2, 3) gives (1, 3). In the returned Vector2 the source z
        /// is stored in the field named y, so code reading it must treat .y as the old z.
        /// </summary>
        public static UnityEngine.Vector2 xz(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.x, v.z);
        /// <summary>
        /// Gives (2, 3) for (1, 2, 3): the last two components in order, with x discarded.
        /// </summary>
        public static UnityEngine.Vector2 yz(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.y, v.z);
        /// <summary>
        /// Copies z into both slots: (1, 2, 3) gives (3, 3). This ends the Vector3-to-Vector2
        /// group.
        /// </summary>
        public static UnityEngine.Vector2 zz(this UnityEngine.Vector3 v) => new UnityEngine.Vector2(v.z, v.z);

        /// <summary>
        /// Three-letter names on a Vector3 return a Vector3. There are 3 cubed, 27, overloads. For
        /// (1, 2, 3), xxx gives (1, 1, 1).
        /// </summary>
        public static UnityEngine.Vector3 xxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.x, v.x);
        public static UnityEngine.Vector3 yxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.x, v.x);
        public static UnityEngine.Vector3 zxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.x, v.x);
        public static UnityEngine.Vector3 xyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.y, v.x);
        public static UnityEngine.Vector3 yyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.y, v.x);
        /// <summary>
        /// Reverses the order: (1, 2, 3) gives (3, 2, 1). Calling it twice returns the original,
        /// because zyx of (3, 2, 1) is (1, 2, 3).
        /// </summary>
        public static UnityEngine.Vector3 zyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.y, v.x);
        public static UnityEngine.Vector3 xzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.z, v.x);
        /// <summary>
        /// Shifts the components left by one: (1, 2, 3) gives (2, 3, 1). Three calls in a row
        /// return the input, and zxy reverses one call.
        /// </summary>
        public static UnityEngine.Vector3 yzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.z, v.x);
        public static UnityEngine.Vector3 zzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.z, v.x);
        /// <summary>
        /// Starts the nine names that end in y. The nine before this line all end in x. For (1, 2,
        /// 3), xxy gives (1, 1, 2).
        /// </summary>
        public static UnityEngine.Vector3 xxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.x, v.y);
        public static UnityEngine.Vector3 yxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.x, v.y);
        /// <summary>
        /// Shifts right by one: (1, 2, 3) gives (3, 1, 2). This undoes yzx, because yzx of (3, 1,
        /// 2) reads y, z, x and gives (1, 2, 3).
        /// </summary>
        public static UnityEngine.Vector3 zxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.x, v.y);
        public static UnityEngine.Vector3 xyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.y, v.y);
        public static UnityEngine.Vector3 yyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.y, v.y);
        public static UnityEngine.Vector3 zyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.y, v.y);
        /// <summary>
        /// Keeps x and swaps y and z: (1, 2, 3) gives (1, 3, 2). Swapping two coordinates is a
        /// reflection. Applied to every point of a shape it mirrors the shape and reverses its
        /// orientation, unlike the cyclic shifts yzx and zxy.
        /// </summary>
        public static UnityEngine.Vector3 xzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.z, v.y);
        public static UnityEngine.Vector3 yzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.z, v.y);
        public static UnityEngine.Vector3 zzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.z, v.y);
        /// <summary>
        /// Starts the last nine three-letter names, all ending in z. For (1, 2, 3), xxz gives (1,
        /// 1, 3).
        /// </summary>
        public static UnityEngine.Vector3 xxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.x, v.z);
        /// <summary>
        /// Swaps x and y and keeps z: (1, 2, 3) gives (2, 1, 3). Like xzy, it exchanges exactly two
        /// coordinates.
        /// </summary>
        public static UnityEngine.Vector3 yxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.x, v.z);
        public static UnityEngine.Vector3 zxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.x, v.z);
        /// <summary>
        /// Identity reorder on a Vector3: (1, 2, 3) gives (1, 2, 3). It is still a separate copy of
        /// the receiver.
        /// </summary>
        public static UnityEngine.Vector3 xyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.y, v.z);
        public static UnityEngine.Vector3 yyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.y, v.z);
        public static UnityEngine.Vector3 zyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.y, v.z);
        public static UnityEngine.Vector3 xzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.x, v.z, v.z);
        public static UnityEngine.Vector3 yzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.y, v.z, v.z);
        /// <summary>
        /// Copies z into all three slots: (1, 2, 3) gives (3, 3, 3). This ends the
        /// Vector3-to-Vector3 group.
        /// </summary>
        public static UnityEngine.Vector3 zzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector3(v.z, v.z, v.z);

        /// <summary>
        /// Four-letter names on a Vector3 return a Vector4 built only from x, y and z. There are 3
        /// to the fourth power, 81, overloads, in three runs of 27 sorted by last letter. For (1,
        /// 2, 3), xxxx gives (1, 1, 1, 1).
        /// </summary>
        public static UnityEngine.Vector4 xxxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.x);
        public static UnityEngine.Vector4 yxxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.x);
        public static UnityEngine.Vector4 zxxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.x);
        public static UnityEngine.Vector4 xyxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.x);
        public static UnityEngine.Vector4 yyxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.x);
        /// <summary>
        /// Gives (3, 2, 1, 1) for (1, 2, 3): the reversed vector, then x again in the fourth slot.
        /// </summary>
        public static UnityEngine.Vector4 zyxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.x);
        public static UnityEngine.Vector4 xzxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.x);
        public static UnityEngine.Vector4 yzxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.x);
        public static UnityEngine.Vector4 zzxx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.x);
        public static UnityEngine.Vector4 xxyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.x);
        public static UnityEngine.Vector4 yxyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.x);
        public static UnityEngine.Vector4 zxyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.x);
        public static UnityEngine.Vector4 xyyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.x);
        public static UnityEngine.Vector4 yyyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.x);
        public static UnityEngine.Vector4 zyyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.x);
        public static UnityEngine.Vector4 xzyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.x);
        public static UnityEngine.Vector4 yzyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.x);
        public static UnityEngine.Vector4 zzyx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.x);
        public static UnityEngine.Vector4 xxzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.x);
        public static UnityEngine.Vector4 yxzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.x);
        public static UnityEngine.Vector4 zxzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.x);
        /// <summary>
        /// Gives (1, 2, 3, 1) for (1, 2, 3): the three components in order with x repeated in w.
        /// Unity's implicit Vector3-to-Vector4 conversion would give (1, 2, 3, 0).
        /// </summary>
        public static UnityEngine.Vector4 xyzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.x);
        public static UnityEngine.Vector4 yyzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.x);
        public static UnityEngine.Vector4 zyzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.x);
        public static UnityEngine.Vector4 xzzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.x);
        public static UnityEngine.Vector4 yzzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.x);
        public static UnityEngine.Vector4 zzzx(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.x);
        /// <summary>
        /// Starts the 27 names ending in y. The 27 before this line all end in x. For (1, 2, 3),
        /// xxxy gives (1, 1, 1, 2).
        /// </summary>
        public static UnityEngine.Vector4 xxxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.y);
        public static UnityEngine.Vector4 yxxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.y);
        public static UnityEngine.Vector4 zxxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.y);
        public static UnityEngine.Vector4 xyxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.y);
        public static UnityEngine.Vector4 yyxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.y);
        /// <summary>
        /// Gives (3, 2, 1, 2) for (1, 2, 3): the reversed vector followed by y.
        /// </summary>
        public static UnityEngine.Vector4 zyxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.y);
        public static UnityEngine.Vector4 xzxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.y);
        public static UnityEngine.Vector4 yzxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.y);
        public static UnityEngine.Vector4 zzxy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.y);
        public static UnityEngine.Vector4 xxyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.y);
        public static UnityEngine.Vector4 yxyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.y);
        public static UnityEngine.Vector4 zxyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.y);
        public static UnityEngine.Vector4 xyyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.y);
        public static UnityEngine.Vector4 yyyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.y);
        public static UnityEngine.Vector4 zyyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.y);
        public static UnityEngine.Vector4 xzyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.y);
        public static UnityEngine.Vector4 yzyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.y);
        public static UnityEngine.Vector4 zzyy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.y);
        public static UnityEngine.Vector4 xxzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.y);
        public static UnityEngine.Vector4 yxzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.y);
        public static UnityEngine.Vector4 zxzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.y);
        public static UnityEngine.Vector4 xyzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.y);
        public static UnityEngine.Vector4 yyzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.y);
        public static UnityEngine.Vector4 zyzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.y);
        public static UnityEngine.Vector4 xzzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.y);
        public static UnityEngine.Vector4 yzzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.y);
        public static UnityEngine.Vector4 zzzy(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.y);
        /// <summary>
        /// Starts the final 27 names, all ending in z. Within each run of 27, the third letter
        /// changes every nine names and the first letter changes every name. For (1, 2, 3), xxxz
        /// gives (1, 1, 1, 3).
        /// </summary>
        public static UnityEngine.Vector4 xxxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.z);
        public static UnityEngine.Vector4 yxxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.z);
        public static UnityEngine.Vector4 zxxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.z);
        public static UnityEngine.Vector4 xyxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.z);
        public static UnityEngine.Vector4 yyxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.z);
        public static UnityEngine.Vector4 zyxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.z);
        public static UnityEngine.Vector4 xzxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.z);
        public static UnityEngine.Vector4 yzxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.z);
        public static UnityEngine.Vector4 zzxz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.z);
        /// <summary>
        /// Gives (1, 1, 2, 3) for (1, 2, 3): x repeated once, then the vector in order.
        /// </summary>
        public static UnityEngine.Vector4 xxyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.z);
        public static UnityEngine.Vector4 yxyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.z);
        /// <summary>
        /// Gives (3, 1, 2, 3) for (1, 2, 3): z placed before the unchanged vector.
        /// </summary>
        public static UnityEngine.Vector4 zxyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.z);
        public static UnityEngine.Vector4 xyyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.z);
        public static UnityEngine.Vector4 yyyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.z);
        public static UnityEngine.Vector4 zyyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.z);
        public static UnityEngine.Vector4 xzyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.z);
        public static UnityEngine.Vector4 yzyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.z);
        public static UnityEngine.Vector4 zzyz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.z);
        public static UnityEngine.Vector4 xxzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.z);
        public static UnityEngine.Vector4 yxzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.z);
        public static UnityEngine.Vector4 zxzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.z);
        /// <summary>
        /// Gives (1, 2, 3, 3) for (1, 2, 3): the vector in order, with z copied into the fourth
        /// slot instead of a 0 or 1.
        /// </summary>
        public static UnityEngine.Vector4 xyzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.z);
        public static UnityEngine.Vector4 yyzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.z);
        public static UnityEngine.Vector4 zyzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.z);
        public static UnityEngine.Vector4 xzzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.z);
        public static UnityEngine.Vector4 yzzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.z);
        /// <summary>
        /// Copies z into all four slots: (1, 2, 3) gives (3, 3, 3, 3). This is the last Vector3
        /// overload.
        /// </summary>
        public static UnityEngine.Vector4 zzzz(this UnityEngine.Vector3 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.z);

        // ===== Vector4 (4-component) -> returns Vector2 or Vector3 or Vector4
        public static UnityEngine.Vector2 xx(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.x, v.x);
        public static UnityEngine.Vector2 yx(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.y, v.x);
        public static UnityEngine.Vector2 zx(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.z, v.x);
        /// <summary>
        /// Gives (4, 1) for (1, 2, 3, 4): w in the first slot and x in the second.
        /// </summary>
        public static UnityEngine.Vector2 wx(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.w, v.x);
        public static UnityEngine.Vector2 xy(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.x, v.y);
        public static UnityEngine.Vector2 yy(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.y, v.y);
        public static UnityEngine.Vector2 zy(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.z, v.y);
        public static UnityEngine.Vector2 wy(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.w, v.y);
        /// <summary>
        /// Gives (1, 3) for (1, 2, 3, 4), discarding y and w.
        /// </summary>
        public static UnityEngine.Vector2 xz(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.x, v.z);
        public static UnityEngine.Vector2 yz(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.y, v.z);
        public static UnityEngine.Vector2 zz(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.z, v.z);
        public static UnityEngine.Vector2 wz(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.w, v.z);
        /// <summary>
        /// Gives (1, 4) for (1, 2, 3, 4). The result's y field holds the source w.
        /// </summary>
        public static UnityEngine.Vector2 xw(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.x, v.w);
        public static UnityEngine.Vector2 yw(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.y, v.w);
        /// <summary>
        /// Gives (3, 4) for (1, 2, 3, 4): the back half of the vector, where xy gives the front
        /// half (1, 2).
        /// </summary>
        public static UnityEngine.Vector2 zw(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.z, v.w);
        /// <summary>
        /// Copies w into both slots: (1, 2, 3, 4) gives (4, 4). This ends the Vector4-to-Vector2
        /// group.
        /// </summary>
        public static UnityEngine.Vector2 ww(this UnityEngine.Vector4 v) => new UnityEngine.Vector2(v.w, v.w);

        /// <summary>
        /// Three-letter names on a Vector4: 4 cubed, 64, overloads returning Vector3. They fall
        /// into four runs of 16 sorted by last letter. For (1, 2, 3, 4), xxx gives (1, 1, 1).
        /// </summary>
        public static UnityEngine.Vector3 xxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.x, v.x);
        public static UnityEngine.Vector3 yxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.x, v.x);
        public static UnityEngine.Vector3 zxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.x, v.x);
        public static UnityEngine.Vector3 wxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.x, v.x);
        public static UnityEngine.Vector3 xyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.y, v.x);
        public static UnityEngine.Vector3 yyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.y, v.x);
        /// <summary>
        /// Reverses the first three and drops w: (1, 2, 3, 4) gives (3, 2, 1).
        /// </summary>
        public static UnityEngine.Vector3 zyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.y, v.x);
        public static UnityEngine.Vector3 wyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.y, v.x);
        public static UnityEngine.Vector3 xzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.z, v.x);
        public static UnityEngine.Vector3 yzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.z, v.x);
        public static UnityEngine.Vector3 zzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.z, v.x);
        /// <summary>
        /// Gives (4, 3, 1) for (1, 2, 3, 4), skipping y.
        /// </summary>
        public static UnityEngine.Vector3 wzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.z, v.x);
        public static UnityEngine.Vector3 xwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.w, v.x);
        public static UnityEngine.Vector3 ywx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.w, v.x);
        public static UnityEngine.Vector3 zwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.w, v.x);
        public static UnityEngine.Vector3 wwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.w, v.x);
        /// <summary>
        /// Starts the 16 names ending in y. For (1, 2, 3, 4), xxy gives (1, 1, 2).
        /// </summary>
        public static UnityEngine.Vector3 xxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.x, v.y);
        public static UnityEngine.Vector3 yxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.x, v.y);
        public static UnityEngine.Vector3 zxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.x, v.y);
        public static UnityEngine.Vector3 wxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.x, v.y);
        public static UnityEngine.Vector3 xyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.y, v.y);
        public static UnityEngine.Vector3 yyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.y, v.y);
        public static UnityEngine.Vector3 zyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.y, v.y);
        public static UnityEngine.Vector3 wyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.y, v.y);
        public static UnityEngine.Vector3 xzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.z, v.y);
        public static UnityEngine.Vector3 yzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.z, v.y);
        public static UnityEngine.Vector3 zzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.z, v.y);
        public static UnityEngine.Vector3 wzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.z, v.y);
        public static UnityEngine.Vector3 xwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.w, v.y);
        public static UnityEngine.Vector3 ywy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.w, v.y);
        public static UnityEngine.Vector3 zwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.w, v.y);
        public static UnityEngine.Vector3 wwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.w, v.y);
        /// <summary>
        /// Starts the 16 names ending in z. For (1, 2, 3, 4), xxz gives (1, 1, 3).
        /// </summary>
        public static UnityEngine.Vector3 xxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.x, v.z);
        public static UnityEngine.Vector3 yxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.x, v.z);
        public static UnityEngine.Vector3 zxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.x, v.z);
        public static UnityEngine.Vector3 wxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.x, v.z);
        /// <summary>
        /// Keeps the first three components and drops w: (1, 2, 3, 4) gives (1, 2, 3). Nothing is
        /// divided by w. For (2, 4, 6, 2) the result is (2, 4, 6), not (1, 2, 3).
        /// </summary>
        public static UnityEngine.Vector3 xyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.y, v.z);
        public static UnityEngine.Vector3 yyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.y, v.z);
        public static UnityEngine.Vector3 zyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.y, v.z);
        public static UnityEngine.Vector3 wyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.y, v.z);
        public static UnityEngine.Vector3 xzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.z, v.z);
        public static UnityEngine.Vector3 yzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.z, v.z);
        public static UnityEngine.Vector3 zzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.z, v.z);
        public static UnityEngine.Vector3 wzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.z, v.z);
        public static UnityEngine.Vector3 xwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.w, v.z);
        public static UnityEngine.Vector3 ywz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.w, v.z);
        public static UnityEngine.Vector3 zwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.w, v.z);
        public static UnityEngine.Vector3 wwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.w, v.z);
        /// <summary>
        /// Starts the last 16 three-letter names, all ending in w. For (1, 2, 3, 4), xxw gives (1,
        /// 1, 4).
        /// </summary>
        public static UnityEngine.Vector3 xxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.x, v.w);
        public static UnityEngine.Vector3 yxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.x, v.w);
        public static UnityEngine.Vector3 zxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.x, v.w);
        public static UnityEngine.Vector3 wxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.x, v.w);
        public static UnityEngine.Vector3 xyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.y, v.w);
        public static UnityEngine.Vector3 yyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.y, v.w);
        public static UnityEngine.Vector3 zyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.y, v.w);
        public static UnityEngine.Vector3 wyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.y, v.w);
        public static UnityEngine.Vector3 xzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.z, v.w);
        /// <summary>
        /// Gives (2, 3, 4) for (1, 2, 3, 4): the last three components in order, with x discarded.
        /// </summary>
        public static UnityEngine.Vector3 yzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.z, v.w);
        public static UnityEngine.Vector3 zzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.z, v.w);
        public static UnityEngine.Vector3 wzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.z, v.w);
        public static UnityEngine.Vector3 xww(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.x, v.w, v.w);
        public static UnityEngine.Vector3 yww(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.y, v.w, v.w);
        public static UnityEngine.Vector3 zww(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.z, v.w, v.w);
        /// <summary>
        /// Copies w into all three slots: (1, 2, 3, 4) gives (4, 4, 4). This ends the
        /// Vector4-to-Vector3 group.
        /// </summary>
        public static UnityEngine.Vector3 www(this UnityEngine.Vector4 v) => new UnityEngine.Vector3(v.w, v.w, v.w);

        /// <summary>
        /// Four-letter names on a Vector4: 4 to the fourth power, 256, overloads. They come in four
        /// runs of 64 sorted by last letter. Inside a run, the third letter changes every 16 names,
        /// the second every four and the first every name. For (1, 2, 3, 4), xxxx gives (1, 1, 1,
        /// 1).
        /// </summary>
        public static UnityEngine.Vector4 xxxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.x);
        public static UnityEngine.Vector4 yxxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.x);
        public static UnityEngine.Vector4 zxxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.x);
        public static UnityEngine.Vector4 wxxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.x, v.x);
        public static UnityEngine.Vector4 xyxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.x);
        public static UnityEngine.Vector4 yyxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.x);
        public static UnityEngine.Vector4 zyxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.x);
        public static UnityEngine.Vector4 wyxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.x, v.x);
        public static UnityEngine.Vector4 xzxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.x);
        public static UnityEngine.Vector4 yzxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.x);
        public static UnityEngine.Vector4 zzxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.x);
        public static UnityEngine.Vector4 wzxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.x, v.x);
        public static UnityEngine.Vector4 xwxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.x, v.x);
        public static UnityEngine.Vector4 ywxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.x, v.x);
        public static UnityEngine.Vector4 zwxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.x, v.x);
        /// <summary>
        /// Gives (4, 4, 1, 1) for (1, 2, 3, 4): w twice, then x twice.
        /// </summary>
        public static UnityEngine.Vector4 wwxx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.x, v.x);
        public static UnityEngine.Vector4 xxyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.x);
        public static UnityEngine.Vector4 yxyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.x);
        public static UnityEngine.Vector4 zxyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.x);
        public static UnityEngine.Vector4 wxyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.y, v.x);
        public static UnityEngine.Vector4 xyyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.x);
        public static UnityEngine.Vector4 yyyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.x);
        public static UnityEngine.Vector4 zyyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.x);
        public static UnityEngine.Vector4 wyyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.y, v.x);
        public static UnityEngine.Vector4 xzyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.x);
        public static UnityEngine.Vector4 yzyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.x);
        public static UnityEngine.Vector4 zzyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.x);
        /// <summary>
        /// Reverses all four: (1, 2, 3, 4) gives (4, 3, 2, 1). A second call restores the input,
        /// because wzyx of (4, 3, 2, 1) is (1, 2, 3, 4).
        /// </summary>
        public static UnityEngine.Vector4 wzyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.y, v.x);
        public static UnityEngine.Vector4 xwyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.y, v.x);
        public static UnityEngine.Vector4 ywyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.y, v.x);
        public static UnityEngine.Vector4 zwyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.y, v.x);
        public static UnityEngine.Vector4 wwyx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.y, v.x);
        public static UnityEngine.Vector4 xxzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.x);
        public static UnityEngine.Vector4 yxzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.x);
        public static UnityEngine.Vector4 zxzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.x);
        public static UnityEngine.Vector4 wxzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.z, v.x);
        public static UnityEngine.Vector4 xyzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.x);
        public static UnityEngine.Vector4 yyzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.x);
        public static UnityEngine.Vector4 zyzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.x);
        public static UnityEngine.Vector4 wyzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.z, v.x);
        public static UnityEngine.Vector4 xzzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.x);
        public static UnityEngine.Vector4 yzzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.x);
        public static UnityEngine.Vector4 zzzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.x);
        public static UnityEngine.Vector4 wzzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.z, v.x);
        public static UnityEngine.Vector4 xwzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.z, v.x);
        public static UnityEngine.Vector4 ywzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.z, v.x);
        public static UnityEngine.Vector4 zwzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.z, v.x);
        public static UnityEngine.Vector4 wwzx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.z, v.x);
        public static UnityEngine.Vector4 xxwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.w, v.x);
        public static UnityEngine.Vector4 yxwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.w, v.x);
        public static UnityEngine.Vector4 zxwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.w, v.x);
        public static UnityEngine.Vector4 wxwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.w, v.x);
        public static UnityEngine.Vector4 xywx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.w, v.x);
        public static UnityEngine.Vector4 yywx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.w, v.x);
        public static UnityEngine.Vector4 zywx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.w, v.x);
        public static UnityEngine.Vector4 wywx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.w, v.x);
        public static UnityEngine.Vector4 xzwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.w, v.x);
        /// <summary>
        /// Shifts left by one: (1, 2, 3, 4) gives (2, 3, 4, 1). It undoes wxyz, because yzwx of (4,
        /// 1, 2, 3) reads y, z, w, x and gives (1, 2, 3, 4).
        /// </summary>
        public static UnityEngine.Vector4 yzwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.w, v.x);
        public static UnityEngine.Vector4 zzwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.w, v.x);
        public static UnityEngine.Vector4 wzwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.w, v.x);
        public static UnityEngine.Vector4 xwwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.w, v.x);
        public static UnityEngine.Vector4 ywwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.w, v.x);
        public static UnityEngine.Vector4 zwwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.w, v.x);
        public static UnityEngine.Vector4 wwwx(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.w, v.x);
        /// <summary>
        /// Starts the 64 names ending in y. The 64 before this line all end in x. For (1, 2, 3, 4),
        /// xxxy gives (1, 1, 1, 2).
        /// </summary>
        public static UnityEngine.Vector4 xxxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.y);
        public static UnityEngine.Vector4 yxxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.y);
        public static UnityEngine.Vector4 zxxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.y);
        public static UnityEngine.Vector4 wxxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.x, v.y);
        /// <summary>
        /// Gives (1, 2, 1, 2) for (1, 2, 3, 4): the x and y pair written twice, with z and w
        /// discarded.
        /// </summary>
        public static UnityEngine.Vector4 xyxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.y);
        public static UnityEngine.Vector4 yyxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.y);
        public static UnityEngine.Vector4 zyxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.y);
        public static UnityEngine.Vector4 wyxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.x, v.y);
        public static UnityEngine.Vector4 xzxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.y);
        public static UnityEngine.Vector4 yzxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.y);
        public static UnityEngine.Vector4 zzxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.y);
        public static UnityEngine.Vector4 wzxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.x, v.y);
        public static UnityEngine.Vector4 xwxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.x, v.y);
        public static UnityEngine.Vector4 ywxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.x, v.y);
        /// <summary>
        /// Gives (3, 4, 1, 2) for (1, 2, 3, 4): the front and back halves swap places, and a second
        /// call restores the input.
        /// </summary>
        public static UnityEngine.Vector4 zwxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.x, v.y);
        public static UnityEngine.Vector4 wwxy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.x, v.y);
        public static UnityEngine.Vector4 xxyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.y);
        public static UnityEngine.Vector4 yxyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.y);
        public static UnityEngine.Vector4 zxyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.y);
        public static UnityEngine.Vector4 wxyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.y, v.y);
        public static UnityEngine.Vector4 xyyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.y);
        public static UnityEngine.Vector4 yyyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.y);
        public static UnityEngine.Vector4 zyyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.y);
        public static UnityEngine.Vector4 wyyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.y, v.y);
        public static UnityEngine.Vector4 xzyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.y);
        public static UnityEngine.Vector4 yzyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.y);
        public static UnityEngine.Vector4 zzyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.y);
        public static UnityEngine.Vector4 wzyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.y, v.y);
        public static UnityEngine.Vector4 xwyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.y, v.y);
        public static UnityEngine.Vector4 ywyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.y, v.y);
        public static UnityEngine.Vector4 zwyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.y, v.y);
        public static UnityEngine.Vector4 wwyy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.y, v.y);
        public static UnityEngine.Vector4 xxzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.y);
        public static UnityEngine.Vector4 yxzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.y);
        public static UnityEngine.Vector4 zxzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.y);
        public static UnityEngine.Vector4 wxzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.z, v.y);
        public static UnityEngine.Vector4 xyzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.y);
        public static UnityEngine.Vector4 yyzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.y);
        public static UnityEngine.Vector4 zyzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.y);
        public static UnityEngine.Vector4 wyzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.z, v.y);
        public static UnityEngine.Vector4 xzzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.y);
        public static UnityEngine.Vector4 yzzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.y);
        public static UnityEngine.Vector4 zzzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.y);
        public static UnityEngine.Vector4 wzzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.z, v.y);
        public static UnityEngine.Vector4 xwzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.z, v.y);
        public static UnityEngine.Vector4 ywzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.z, v.y);
        public static UnityEngine.Vector4 zwzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.z, v.y);
        public static UnityEngine.Vector4 wwzy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.z, v.y);
        public static UnityEngine.Vector4 xxwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.w, v.y);
        public static UnityEngine.Vector4 yxwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.w, v.y);
        public static UnityEngine.Vector4 zxwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.w, v.y);
        public static UnityEngine.Vector4 wxwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.w, v.y);
        public static UnityEngine.Vector4 xywy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.w, v.y);
        public static UnityEngine.Vector4 yywy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.w, v.y);
        public static UnityEngine.Vector4 zywy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.w, v.y);
        public static UnityEngine.Vector4 wywy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.w, v.y);
        public static UnityEngine.Vector4 xzwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.w, v.y);
        public static UnityEngine.Vector4 yzwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.w, v.y);
        public static UnityEngine.Vector4 zzwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.w, v.y);
        public static UnityEngine.Vector4 wzwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.w, v.y);
        public static UnityEngine.Vector4 xwwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.w, v.y);
        public static UnityEngine.Vector4 ywwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.w, v.y);
        public static UnityEngine.Vector4 zwwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.w, v.y);
        public static UnityEngine.Vector4 wwwy(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.w, v.y);
        /// <summary>
        /// Starts the 64 names ending in z. For (1, 2, 3, 4), xxxz gives (1, 1, 1, 3).
        /// </summary>
        public static UnityEngine.Vector4 xxxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.z);
        public static UnityEngine.Vector4 yxxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.z);
        public static UnityEngine.Vector4 zxxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.z);
        public static UnityEngine.Vector4 wxxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.x, v.z);
        public static UnityEngine.Vector4 xyxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.z);
        public static UnityEngine.Vector4 yyxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.z);
        public static UnityEngine.Vector4 zyxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.z);
        public static UnityEngine.Vector4 wyxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.x, v.z);
        public static UnityEngine.Vector4 xzxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.z);
        public static UnityEngine.Vector4 yzxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.z);
        public static UnityEngine.Vector4 zzxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.z);
        public static UnityEngine.Vector4 wzxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.x, v.z);
        public static UnityEngine.Vector4 xwxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.x, v.z);
        public static UnityEngine.Vector4 ywxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.x, v.z);
        public static UnityEngine.Vector4 zwxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.x, v.z);
        public static UnityEngine.Vector4 wwxz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.x, v.z);
        /// <summary>
        /// Gives (1, 1, 2, 3) for (1, 2, 3, 4): w is dropped and x is repeated at the front.
        /// </summary>
        public static UnityEngine.Vector4 xxyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.z);
        public static UnityEngine.Vector4 yxyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.z);
        public static UnityEngine.Vector4 zxyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.z);
        /// <summary>
        /// Shifts right by one: (1, 2, 3, 4) gives (4, 1, 2, 3), moving w to the front. yzwx moves
        /// it back.
        /// </summary>
        public static UnityEngine.Vector4 wxyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.y, v.z);
        public static UnityEngine.Vector4 xyyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.z);
        public static UnityEngine.Vector4 yyyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.z);
        public static UnityEngine.Vector4 zyyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.z);
        public static UnityEngine.Vector4 wyyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.y, v.z);
        public static UnityEngine.Vector4 xzyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.z);
        public static UnityEngine.Vector4 yzyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.z);
        public static UnityEngine.Vector4 zzyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.z);
        public static UnityEngine.Vector4 wzyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.y, v.z);
        public static UnityEngine.Vector4 xwyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.y, v.z);
        public static UnityEngine.Vector4 ywyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.y, v.z);
        public static UnityEngine.Vector4 zwyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.y, v.z);
        public static UnityEngine.Vector4 wwyz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.y, v.z);
        public static UnityEngine.Vector4 xxzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.z);
        public static UnityEngine.Vector4 yxzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.z);
        public static UnityEngine.Vector4 zxzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.z);
        public static UnityEngine.Vector4 wxzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.z, v.z);
        public static UnityEngine.Vector4 xyzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.z);
        public static UnityEngine.Vector4 yyzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.z);
        public static UnityEngine.Vector4 zyzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.z);
        public static UnityEngine.Vector4 wyzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.z, v.z);
        public static UnityEngine.Vector4 xzzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.z);
        public static UnityEngine.Vector4 yzzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.z);
        public static UnityEngine.Vector4 zzzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.z);
        public static UnityEngine.Vector4 wzzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.z, v.z);
        public static UnityEngine.Vector4 xwzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.z, v.z);
        public static UnityEngine.Vector4 ywzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.z, v.z);
        public static UnityEngine.Vector4 zwzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.z, v.z);
        public static UnityEngine.Vector4 wwzz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.z, v.z);
        public static UnityEngine.Vector4 xxwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.w, v.z);
        public static UnityEngine.Vector4 yxwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.w, v.z);
        public static UnityEngine.Vector4 zxwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.w, v.z);
        public static UnityEngine.Vector4 wxwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.w, v.z);
        /// <summary>
        /// Swaps only z and w: (1, 2, 3, 4) gives (1, 2, 4, 3). Like any exchange of two slots,
        /// calling it twice restores the input.
        /// </summary>
        public static UnityEngine.Vector4 xywz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.w, v.z);
        public static UnityEngine.Vector4 yywz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.w, v.z);
        public static UnityEngine.Vector4 zywz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.w, v.z);
        public static UnityEngine.Vector4 wywz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.w, v.z);
        public static UnityEngine.Vector4 xzwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.w, v.z);
        public static UnityEngine.Vector4 yzwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.w, v.z);
        public static UnityEngine.Vector4 zzwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.w, v.z);
        public static UnityEngine.Vector4 wzwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.w, v.z);
        public static UnityEngine.Vector4 xwwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.w, v.z);
        public static UnityEngine.Vector4 ywwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.w, v.z);
        public static UnityEngine.Vector4 zwwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.w, v.z);
        public static UnityEngine.Vector4 wwwz(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.w, v.z);
        /// <summary>
        /// Starts the final 64 names, all ending in w. For (1, 2, 3, 4), xxxw gives (1, 1, 1, 4).
        /// </summary>
        public static UnityEngine.Vector4 xxxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.x, v.w);
        public static UnityEngine.Vector4 yxxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.x, v.w);
        public static UnityEngine.Vector4 zxxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.x, v.w);
        public static UnityEngine.Vector4 wxxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.x, v.w);
        public static UnityEngine.Vector4 xyxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.x, v.w);
        public static UnityEngine.Vector4 yyxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.x, v.w);
        public static UnityEngine.Vector4 zyxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.x, v.w);
        public static UnityEngine.Vector4 wyxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.x, v.w);
        public static UnityEngine.Vector4 xzxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.x, v.w);
        public static UnityEngine.Vector4 yzxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.x, v.w);
        public static UnityEngine.Vector4 zzxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.x, v.w);
        public static UnityEngine.Vector4 wzxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.x, v.w);
        public static UnityEngine.Vector4 xwxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.x, v.w);
        public static UnityEngine.Vector4 ywxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.x, v.w);
        public static UnityEngine.Vector4 zwxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.x, v.w);
        public static UnityEngine.Vector4 wwxw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.x, v.w);
        public static UnityEngine.Vector4 xxyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.y, v.w);
        public static UnityEngine.Vector4 yxyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.y, v.w);
        public static UnityEngine.Vector4 zxyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.y, v.w);
        public static UnityEngine.Vector4 wxyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.y, v.w);
        public static UnityEngine.Vector4 xyyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.y, v.w);
        public static UnityEngine.Vector4 yyyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.y, v.w);
        public static UnityEngine.Vector4 zyyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.y, v.w);
        public static UnityEngine.Vector4 wyyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.y, v.w);
        public static UnityEngine.Vector4 xzyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.y, v.w);
        public static UnityEngine.Vector4 yzyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.y, v.w);
        public static UnityEngine.Vector4 zzyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.y, v.w);
        public static UnityEngine.Vector4 wzyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.y, v.w);
        public static UnityEngine.Vector4 xwyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.y, v.w);
        public static UnityEngine.Vector4 ywyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.y, v.w);
        public static UnityEngine.Vector4 zwyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.y, v.w);
        public static UnityEngine.Vector4 wwyw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.y, v.w);
        public static UnityEngine.Vector4 xxzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.z, v.w);
        /// <summary>
        /// Swaps only x and y: (1, 2, 3, 4) gives (2, 1, 3, 4).
        /// </summary>
        public static UnityEngine.Vector4 yxzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.z, v.w);
        public static UnityEngine.Vector4 zxzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.z, v.w);
        public static UnityEngine.Vector4 wxzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.z, v.w);
        /// <summary>
        /// Identity reorder on a Vector4: (1, 2, 3, 4) gives (1, 2, 3, 4), still as a separate
        /// copy.
        /// </summary>
        public static UnityEngine.Vector4 xyzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.z, v.w);
        public static UnityEngine.Vector4 yyzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.z, v.w);
        public static UnityEngine.Vector4 zyzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.z, v.w);
        public static UnityEngine.Vector4 wyzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.z, v.w);
        public static UnityEngine.Vector4 xzzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.z, v.w);
        public static UnityEngine.Vector4 yzzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.z, v.w);
        public static UnityEngine.Vector4 zzzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.z, v.w);
        public static UnityEngine.Vector4 wzzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.z, v.w);
        public static UnityEngine.Vector4 xwzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.z, v.w);
        public static UnityEngine.Vector4 ywzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.z, v.w);
        /// <summary>
        /// Gives (3, 4, 3, 4) for (1, 2, 3, 4): the back half written twice.
        /// </summary>
        public static UnityEngine.Vector4 zwzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.z, v.w);
        public static UnityEngine.Vector4 wwzw(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.z, v.w);
        /// <summary>
        /// Gives (1, 1, 4, 4) for (1, 2, 3, 4). y and z are discarded, and x and w are each
        /// doubled.
        /// </summary>
        public static UnityEngine.Vector4 xxww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.x, v.w, v.w);
        public static UnityEngine.Vector4 yxww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.x, v.w, v.w);
        public static UnityEngine.Vector4 zxww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.x, v.w, v.w);
        public static UnityEngine.Vector4 wxww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.x, v.w, v.w);
        public static UnityEngine.Vector4 xyww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.y, v.w, v.w);
        public static UnityEngine.Vector4 yyww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.y, v.w, v.w);
        public static UnityEngine.Vector4 zyww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.y, v.w, v.w);
        public static UnityEngine.Vector4 wyww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.y, v.w, v.w);
        public static UnityEngine.Vector4 xzww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.z, v.w, v.w);
        public static UnityEngine.Vector4 yzww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.z, v.w, v.w);
        public static UnityEngine.Vector4 zzww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.z, v.w, v.w);
        public static UnityEngine.Vector4 wzww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.z, v.w, v.w);
        public static UnityEngine.Vector4 xwww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.x, v.w, v.w, v.w);
        public static UnityEngine.Vector4 ywww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.y, v.w, v.w, v.w);
        public static UnityEngine.Vector4 zwww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.z, v.w, v.w, v.w);
        /// <summary>
        /// Copies w into all four slots: (1, 2, 3, 4) gives (4, 4, 4, 4). This is the last
        /// overload. Results are returned by value, so calls can be chained, for example
        /// v.zyx().xy() on a Vector4 (1, 2, 3, 4) gives (3, 2).
        /// </summary>
        public static UnityEngine.Vector4 wwww(this UnityEngine.Vector4 v) => new UnityEngine.Vector4(v.w, v.w, v.w, v.w);
    }
}
