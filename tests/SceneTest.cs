using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalnoren.Tests
{
    /// <summary>
    /// Each test starts from a clean stand-in and builds its scene as a scene file would: objects
    /// and fields first, then Awake. The main camera sits at z -10 with orthographic size 5, so on
    /// the 1920 x 1080 screen a world unit is 108 pixels and the origin is the screen's centre.
    /// </summary>
    public abstract class SceneTest : IDisposable
    {
        protected SceneTest() => Host.Reset();

        public void Dispose() => Host.Reset();

        protected static void Load(Action build, string name = "Test")
        {
            Host.Scene(name, build);
            Open(name);
        }

        protected static void Open(string scene)
        {
            SceneManager.LoadScene(scene);
            Host.Frame();
        }

        protected static void Frames(int count, float deltaTime = 1f / 60)
        {
            for (int i = 0; i < count; i++) Host.Frame(deltaTime);
        }

        protected static void Seconds(float seconds) => Frames((int)Math.Ceiling(seconds * 60) + 1);

        protected static string ActiveScene => SceneManager.GetActiveScene().name;

        protected static GameObject Go(string name, GameObject parent = null, params Type[] components)
        {
            var go = new GameObject(name, components);
            if (parent != null) go.transform.parent = parent.transform;
            return go;
        }

        protected static T Add<T>(GameObject go, params (string field, object value)[] fields) where T : Component
        {
            var c = go.AddComponent<T>();
            foreach (var (field, value) in fields) Host.Set(c, field, value);
            return c;
        }

        protected static Camera MainCamera() => GameRig.MainCamera();

        protected static AudioClip Clip(float seconds) => GameRig.Clip("clip", seconds);

        protected static void PointAt(float x, float y) => Input.mousePosition = new Vector3(960 + 108 * x, 540 + 108 * y, 0);

        /// <summary>Press at one world point, move to another and hold there for some frames, release.</summary>
        protected static void Drag(Vector2 from, Vector2 to, int holdFrames = 1)
        {
            PointAt(from.x, from.y);
            Input.SetMouseButton(0, true);
            Host.Frame();
            PointAt(to.x, to.y);
            Frames(holdFrames);
            Input.SetMouseButton(0, false);
            Host.Frame();
        }

        protected static void ClickAt(float x, float y)
        {
            PointAt(x, y);
            PressButton(0);
            Host.Frame();
        }

        protected static void Near(Vector3 expected, Vector3 actual) =>
            Assert.True(Vector3.Distance(expected, actual) < 1e-4f, $"{expected} != {actual}");

        protected static void PressButton(int button)
        {
            Input.SetMouseButton(button, true);
            Host.Frame();
            Input.SetMouseButton(button, false);
        }

        protected static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            Host.Frame();
            Input.SetKey(key, false);
        }
    }
}
