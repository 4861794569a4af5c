/*
 * Scene tests for camera framing, sprite fading, the outline material and quitting. Each test
 * loads a scene and changes the screen size or presses a key, then checks the camera rect, sprite
 * colour, material properties or Application.quitRequested. AssertRect compares rect values to
 * four decimal places.
 */
using System;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 20: the 16:9 camera, fading sprites, the outline kernel and quitting on Escape.</summary>
    public class VisualsTests : SceneTest
    {
        static void AssertRect(float x, float y, float width, float height, Rect rect)
        {
            Assert.Equal(x, rect.x, 4);
            Assert.Equal(y, rect.y, 4);
            Assert.Equal(width, rect.width, 4);
            Assert.Equal(height, rect.height, 4);
        }

        [Fact]
        public void CameraKeepsSixteenByNineWithBars()
        {
            // 2560x1080 is wider than 16:9. The 16:9 width at 1080 is 1920, and 1920/2560 = 0.75,
            // so bars of 0.125 are left on each side.
            Screen.width = 2560;
            Screen.height = 1080;
            Camera camera = null;
            CameraAspectFitter fitter = null;
            Load(() =>
            {
                camera = MainCamera();
                fitter = camera.gameObject.AddComponent<CameraAspectFitter>();
            });
            AssertRect(0.125f, 0, 0.75f, 1, camera.rect);

            // 1024x768 is taller. The 16:9 height at 1024 is 576, and 576/768 = 0.75, so bars of
            // 0.125 sit above and below.
            Screen.width = 1024;
            Screen.height = 768;
            Host.Frame();
            AssertRect(0, 0.125f, 1, 0.75f, camera.rect);

            // Disabling the fitter restores the full rect at once. Re-enabling it brings the bars
            // back on the next frame.
            fitter.enabled = false;
            AssertRect(0, 0, 1, 1, camera.rect);
            fitter.enabled = true;
            Host.Frame();
            AssertRect(0, 0.125f, 1, 0.75f, camera.rect);

            Screen.width = 1920;
            Screen.height = 1080;
            Host.Frame();
            AssertRect(0, 0, 1, 1, camera.rect);
        }

        [Fact]
        public void SpriteFadesInToOpaqueWhite()
        {
            SpriteRenderer sprite = null;
            Load(() =>
            {
                var go = Go("Pot", null, typeof(SpriteRenderer));
                sprite = go.GetComponent<SpriteRenderer>();
                Add<FadeInSprite>(go, ("speed", 2f));
            });
            Assert.True(sprite.color.a < 0.1f);
            Seconds(0.25f);
            // With speed 2, alpha is about 0.5 after 0.25 s. By 0.75 s it is held at opaque white.
            Assert.InRange(sprite.color.a, 0.4f, 0.6f);
            Seconds(0.5f);
            Assert.Equal(new Color(1, 1, 1, 1), sprite.color);
        }

        [Fact]
        public void OutlineHandsTheKernelToItsMaterial()
        {
            SpriteRenderer sprite = null;
            Load(() =>
            {
                var go = Go("Jug", null, typeof(SpriteRenderer));
                sprite = go.GetComponent<SpriteRenderer>();
                go.AddComponent<Outline>();
            });
            var kernel = sprite.material.GetFloatArray(Shader.PropertyToID("kernel"));
            // The material receives the result of GaussianKernel.Calculate(5, 21) and a kernel
            // width of 21.
            Assert.Equal(GaussianKernel.Calculate(5, 21), kernel);
            Assert.Equal(21, sprite.material.GetInt(Shader.PropertyToID("_kernelWidth")));
        }

        [Theory]
        [InlineData(typeof(EscapeToQuit))]
        [InlineData(typeof(ExitOnEsc))]
        public void EscapeQuits(Type script)
        {
            Load(() => Go("Quit", null, script));
            Frames(2);
            // Nothing quits during the first two frames. Only the Escape press sets quitRequested,
            // and no Host.Frame follows it here.
            Assert.False(Application.quitRequested);
            Press(KeyCode.Escape);
            Assert.True(Application.quitRequested);
        }
    }
}
