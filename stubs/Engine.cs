// A plain stand-in for Unity (see README.md): the engine's inner loop. It keeps every object,
// sends the lifecycle messages (found by name, as Unity does), clones hierarchies with their
// serialized fields, destroys at the end of the frame, runs coroutines and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string activeScene = "", pendingScene;
        internal static int frame, creationCount;
        /// <summary>Not null while a scene is being built: Awake waits until all its objects exist.</summary>
        internal static List<Component> building;

        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();

        // ---- messages -------------------------------------------------------------------

        static void Send(Component c, string message)
        {
            if (c is not MonoBehaviour) return;
            var type = c.GetType();
            if (!Messages.TryGetValue((type, message), out var method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, Members, null, Type.EmptyTypes, null);
                Messages[(type, message)] = method;
            }
            if (method == null) return;
            try { method.Invoke(c, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        internal static int Order(Component c) =>
            c.GetType().GetCustomAttribute<DefaultExecutionOrder>(true)?.order ?? 0;

        static void Awake(Component c)
        {
            if (c.m_Awoken || c.m_Destroyed) return;
            c.m_Awoken = true;
            c.OnEngineAwake();
            c.m_InAwake = true;
            try { Send(c, "Awake"); }
            finally { c.m_InAwake = false; }
            Enable(c);
        }

        static void Enable(Component c)
        {
            if (c is Behaviour b && b.enabled && !b.m_EnabledState && !b.m_Destroyed && b.gameObject.activeInHierarchy)
            {
                b.m_EnabledState = true;
                Send(b, "OnEnable");
            }
        }

        static void Disable(Component c)
        {
            // A behaviour deactivated during its own Awake gets OnDisable too.
            if (c is Behaviour b && (b.m_EnabledState || (b.m_InAwake && b.enabled)))
            {
                b.m_EnabledState = false;
                Send(b, "OnDisable");
            }
        }

        static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (var child in root.transform.m_Children.ToArray())
                foreach (var go in Tree(child.gameObject))
                    yield return go;
        }

        internal static void ActiveChanged(GameObject go, bool before)
        {
            bool after = go.activeInHierarchy;
            if (building != null || before == after) return;
            if (after)
            {
                foreach (var g in Tree(go).ToList())
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (var c in g.m_Components.ToArray())
                    {
                        if (!g.activeInHierarchy) break;
                        if (!c.m_Awoken) Awake(c); else Enable(c);
                    }
                }
            }
            else
            {
                foreach (var g in Tree(go).ToList())
                {
                    coroutines.RemoveAll(r => ReferenceEquals(r.m_Owner.gameObject, g));
                    foreach (var c in g.m_Components.ToArray()) Disable(c);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (building != null || !b.m_Awoken) return;
            if (b.enabled) Enable(b); else Disable(b);
        }

        // ---- creation -------------------------------------------------------------------

        static Component Create(GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            c.m_Index = creationCount++;
            components.Add(c);
            return c;
        }

        internal static void AttachTransform(GameObject go, Type type)
        {
            go.m_Transform = (Transform)Create(go, type);
            go.m_Components.Insert(0, go.m_Transform);
            go.m_Transform.m_Awoken = true;
        }

        internal static void ReplaceTransform(GameObject go, Type type)
        {
            var old = go.m_Transform;
            go.m_Components.Remove(old);
            components.Remove(old);
            old.m_Destroyed = true;
            AttachTransform(go, type);
            var t = go.m_Transform;
            t.m_LocalPosition = old.m_LocalPosition;
            t.m_LocalRotation = old.m_LocalRotation;
            t.m_LocalScale = old.m_LocalScale;
            var parent = old.m_Parent;
            if (parent is not null) parent.m_Children[parent.m_Children.IndexOf(old)] = t;
            t.m_Parent = parent;
            foreach (var child in old.m_Children) { child.m_Parent = t; t.m_Children.Add(child); }
        }

        internal static Component AddNew(GameObject go, Type type)
        {
            var c = Create(go, type);
            FillSerialized(c, 0);
            go.m_Components.Add(c);
            if (building != null) building.Add(c);
            else if (go.activeInHierarchy) Awake(c);
            return c;
        }

        // ---- serialization --------------------------------------------------------------

        static bool IsSerializedField(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && !f.IsLiteral
            && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && IsSerializableType(f.FieldType);

        static bool IsSerializableClass(Type t) =>
            (t.IsClass || t.IsValueType) && !t.IsAbstract && !t.IsPrimitive && !t.IsEnum && !typeof(Object).IsAssignableFrom(t)
            && t != typeof(string) && (t.Attributes & TypeAttributes.Serializable) != 0 && !t.IsGenericType;

        static bool IsElementType(Type t) =>
            t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsSerializableClass(t);

        static bool IsSerializableType(Type t) =>
            IsElementType(t) || (t.IsArray && t.GetArrayRank() == 1 && IsElementType(t.GetElementType()))
            || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsElementType(t.GetGenericArguments()[0]));

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Members))
                    if (IsSerializedField(f)) yield return f;
        }

        /// <summary>As Unity's serializer does: no null strings, arrays, lists or serializable classes.</summary>
        static void FillSerialized(object target, int depth)
        {
            if (depth > 7) return;
            foreach (var f in SerializedFields(target.GetType()))
            {
                var type = f.FieldType;
                if (f.GetValue(target) != null || type.IsValueType || typeof(Object).IsAssignableFrom(type)) continue;
                f.SetValue(target, NewEmpty(type, depth));
            }
        }

        static object NewEmpty(Type type, int depth)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            var value = Activator.CreateInstance(type, true);
            if (!type.IsGenericType) FillSerialized(value, depth + 1);
            return value;
        }

        static object CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (value is Object o) return map.TryGetValue(o, out var clone) ? clone : o;
            if (value == null) return typeof(Object).IsAssignableFrom(type) ? null : NewEmpty(type, depth);
            if (type.IsValueType || type == typeof(string)) return value;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), type.GetElementType(), map, depth), i);
                return copy;
            }
            if (value is IList list)
            {
                var element = type.GetGenericArguments()[0];
                var copy = (IList)Activator.CreateInstance(type);
                foreach (var item in list) copy.Add(CopyValue(item, element, map, depth));
                return copy;
            }
            var instance = Activator.CreateInstance(type, true);
            if (depth < 7) CopyFields(value, instance, map, depth + 1);
            return instance;
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            foreach (var f in SerializedFields(source.GetType()))
                f.SetValue(target, CopyValue(f.GetValue(source), f.FieldType, map, depth));
        }

        // ---- clones ---------------------------------------------------------------------

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            map[source] = go;
            map[source.transform] = go.transform;
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.layer = source.layer;
            go.tag = source.tag;
            var t = go.transform;
            t.SetParentRaw(parent);
            t.m_LocalPosition = source.transform.m_LocalPosition;
            t.m_LocalRotation = source.transform.m_LocalRotation;
            t.m_LocalScale = source.transform.m_LocalScale;
            foreach (var c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var copy = Create(go, c.GetType());
                go.m_Components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.m_Children)
                CloneTree(child.gameObject, t, map);
            return go;
        }

        internal static T Clone<T>(T original, Transform parent) where T : Object
        {
            var source = original as GameObject ?? (original as Component)?.gameObject
                ?? throw new ArgumentException("Only game objects and components are cloned here.");
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var root = CloneTree(source, parent, map);
            root.name = source.name + "(Clone)";
            if (parent is null)
            {
                root.transform.m_LocalPosition = source.transform.position;
                root.transform.m_LocalRotation = source.transform.rotation;
                root.transform.m_LocalScale = source.transform.lossyScale;
            }
            foreach (var pair in map)
                if (pair.Key is Component c && c is not Transform)
                    CopyFields(c, pair.Value, map, 0);
            foreach (var pair in map)
                if (pair.Value is Component c && c is not Transform)
                    FillSerialized(c, 0);
            if (building != null) building.AddRange(Tree(root).SelectMany(g => g.m_Components).Where(c => c is not Transform));
            else ActiveChanged(root, false);
            return (T)map[original];
        }

        // ---- destruction ----------------------------------------------------------------

        internal static void DestroyLater(Object obj)
        {
            if (obj is not null && !obj.m_Destroyed && !pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_Destroyed) return;
            if (obj is GameObject go) DestroyObjects(new[] { go });
            else if (obj is Component c)
            {
                if (c is Transform) return;
                Disable(c);
                if (c.m_Awoken) Send(c, "OnDestroy");
                Forget(c);
                c.gameObject.m_Components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        static void Forget(Component c)
        {
            c.m_Destroyed = true;
            components.Remove(c);
            coroutines.RemoveAll(r => ReferenceEquals(r.m_Owner, c));
        }

        /// <summary>OnDisable on all, then OnDestroy on all, then they are gone.</summary>
        internal static void DestroyObjects(IEnumerable<GameObject> roots)
        {
            var all = roots.Where(r => !r.m_Destroyed).SelectMany(Tree).Distinct().ToList();
            foreach (var g in all) foreach (var c in g.m_Components.ToArray()) Disable(c);
            foreach (var g in all) foreach (var c in g.m_Components.ToArray()) if (c.m_Awoken && !c.m_Destroyed) Send(c, "OnDestroy");
            foreach (var g in all)
            {
                foreach (var c in g.m_Components) Forget(c);
                g.m_Destroyed = true;
                objects.Remove(g);
            }
            foreach (var g in all)
                if (g.transform.m_Parent is not null && !g.transform.m_Parent.m_Destroyed)
                    g.transform.SetParentRaw(null);
        }

        // ---- coroutines -----------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = owner, m_Routine = routine };
            if (Step(co)) coroutines.Add(co);
            return co;
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        static bool Step(Coroutine co)
        {
            if (!co.m_Routine.MoveNext()) return false;
            co.m_ReadyFrame = frame + 1;
            co.m_ResumeAt = co.m_Routine.Current is WaitForSeconds wait ? Time.m_Time + wait.m_Seconds : 0;
            return true;
        }

        // ---- the frame ------------------------------------------------------------------

        static List<MonoBehaviour> Ordered() =>
            components.OfType<MonoBehaviour>().OrderBy(Order).ThenBy(b => b.m_Index).ToList();

        internal static void Frame(float deltaTime)
        {
            frame++;
            if (pendingScene != null) LoadScene();
            Time.Advance(deltaTime);
            foreach (var c in components.ToArray())
                if (!c.m_Destroyed) (c as ITicking)?.Tick(Time.unscaledDeltaTime);
            foreach (var b in Ordered())
                if (!b.m_Started && b.m_Awoken && b.isActiveAndEnabled) { b.m_Started = true; Send(b, "Start"); }
            foreach (var b in Ordered())
                if (b.m_Started && b.isActiveAndEnabled) Send(b, "Update");
            foreach (var co in coroutines.ToArray())
            {
                if (!coroutines.Contains(co) || frame < co.m_ReadyFrame || Time.m_Time + 1e-6 < co.m_ResumeAt) continue;
                if (!Step(co)) coroutines.Remove(co);
            }
            while (pendingDestroy.Count > 0)
            {
                var obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
            Input.EndFrame();
        }

        static void LoadScene()
        {
            var name = pendingScene;
            pendingScene = null;
            DestroyObjects(objects.Where(g => g.transform.m_Parent is null && !g.m_Persistent).ToList());
            activeScene = name;
            building = new List<Component>();
            List<Component> built;
            try { if (scenes.TryGetValue(name, out var build)) build(); }
            finally { built = building; building = null; }
            foreach (var c in built.OrderBy(Order).ThenBy(c => c.m_Index))
                if (c.gameObject.activeInHierarchy) Awake(c);
        }

        internal static void Reset()
        {
            foreach (var g in objects) { g.m_Destroyed = true; foreach (var c in g.m_Components) c.m_Destroyed = true; }
            objects.Clear();
            components.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            scenes.Clear();
            activeScene = "";
            pendingScene = null;
            building = null;
            frame = 0;
        }
    }

    /// <summary>Engine components that advance with the frames (audio and video playback).</summary>
    internal interface ITicking
    {
        void Tick(float deltaTime);
    }
}
