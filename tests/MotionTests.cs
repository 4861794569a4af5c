/*
 * Calls the motion, vector extension and Gaussian kernel types directly, with no scene loaded, and
 * checks their results against worked numbers. The motion tests step time by hand through Update
 * and read Current, Status, ExcessTime and NormalizedDistance. The swizzle test finds every public
 * static method of VectorSwizzleExtensions by reflection and derives its expected output from the
 * method's name.
 */
using System;
using System.Linq;
using System.Reflection;
using Dalnoren.Animation;
using Dalnoren.Extensions;
using UnityEngine;
using Xunit;

namespace Dalnoren.Tests
{
    /// <summary>Job 21: the motion, vector and kernel library, used directly.</summary>
    public class MotionTests : SceneTest
    {
        [Fact]
        public void LinearMotionFinishesExactlyAtTheEndAndKeepsTheExcessTime()
        {
            var motion = new LinearMotion();
            // In 1 s the motion covers 2 units of the 4, and it reaches the end at 2 s. Stepping
            // 1.5 s more after the first second overshoots by 0.5 s, which ExcessTime keeps while
            // Current stays at the end.
            motion.Reset(new Vector2(0, 0), new Vector2(4, 0), 2);
            motion.Update(1);
            Assert.Equal(new Vector2(2, 0), motion.Current);
            Assert.Equal(MotionStatus.Pending, motion.Status);
            motion.Update(1.5f);
            Assert.Equal(new Vector2(4, 0), motion.Current);
            Assert.Equal(MotionStatus.Finished, motion.Status);
            Assert.Equal(0.5f, motion.ExcessTime, 5);
            motion.Update(1);
            Assert.Equal(new Vector2(4, 0), motion.Current);

            // With startTime 2, Reset already places the motion 4 units along the 8-unit path, at
            // (0,4), before any Update.
            motion.Reset(new Vector2(0, 0), new Vector2(0, 8), 2, startTime: 2);
            Assert.Equal(new Vector2(0, 4), motion.Current);
        }

        [Fact]
        public void LinearMotionWithoutSpeedNeverFinishes()
        {
            var motion = new LinearMotion();
            // A third argument of 0 leaves the motion at its start after 1000 s, still pending.
            motion.Reset(new Vector2(1, 1), new Vector2(4, 5), 0);
            motion.Update(1000);
            Assert.Equal(MotionStatus.Pending, motion.Status);
            Assert.Equal(new Vector2(1, 1), motion.Current);
        }

        [Fact]
        public void DeceleratedMotionSlowsDownAndStopsAtTheEnd()
        {
            var motion = new DeceleratedMotion();
            // The asserted values fit 1 - (1 - t)² of the 10-unit distance, with t the share of
            // the 2 s elapsed. At 1 s, t is 0.5, giving 0.75 and x 7.5; at 1.5 s, t is 0.75,
            // giving 0.9375 and x 9.375.
            motion.ResetTimed(new Vector2(0, 0), new Vector2(10, 0), 2);
            motion.Update(1);
            Assert.Equal(7.5f, motion.Current.x, 4);
            Assert.Equal(0.75f, motion.NormalizedDistance, 4);
            motion.Update(0.5f);
            Assert.Equal(9.375f, motion.Current.x, 4);
            Assert.Equal(MotionStatus.Pending, motion.Status);
            motion.Update(5);
            Assert.Equal(new Vector2(10, 0), motion.Current);
            Assert.Equal(MotionStatus.Finished, motion.Status);

            // Reset with 4 on an 8-unit path is still pending after 3.9 s and finishes exactly at
            // 4 s of updates.
            motion.Reset(new Vector2(0, 0), new Vector2(0, 8), 4);
            motion.Update(3.9f);
            Assert.Equal(MotionStatus.Pending, motion.Status);
            motion.Update(0.1f);
            Assert.Equal(new Vector2(0, 8), motion.Current);
            Assert.Equal(MotionStatus.Finished, motion.Status);
        }

        [Fact]
        public void SwizzlesTakeTheComponentsInTheOrderOfTheirName()
        {
            var methods = typeof(VectorSwizzleExtensions).GetMethods(BindingFlags.Public | BindingFlags.Static);
            Assert.NotEmpty(methods);
            foreach (var method in methods)
            {
                // The first parameter's type picks the source, whose components are 1, 2, 3 and 4
                // in order, so each component's value equals its position in "xyzw" plus one.
                var input = method.GetParameters()[0].ParameterType;
                object source = input == typeof(Vector2) ? new Vector2(1, 2)
                    : input == typeof(Vector3) ? new Vector3(1, 2, 3) : new Vector4(1, 2, 3, 4);
                // Each letter of the method name maps to its expected value; a method named zx
                // would be expected to give (3,1). Letters outside "xyzw", or beyond the source's
                // size, fail the next check.
                var expected = method.Name.Select(c => "xyzw".IndexOf(c) + 1f).ToArray();
                Assert.True(expected.Length > 1 && expected.All(v => v > 0 && v <= Components(source).Length), method.ToString());
                Assert.Equal(expected, Components(method.Invoke(null, new[] { source })));
            }
        }

        /// <summary>
        /// Any value that is not a Vector2, 3 or 4 throws with its type name, so a swizzle
        /// returning another type fails the test.
        /// </summary>
        static float[] Components(object vector) => vector switch
        {
            Vector2 v => new[] { v.x, v.y },
            Vector3 v => new[] { v.x, v.y, v.z },
            Vector4 v => new[] { v.x, v.y, v.z, v.w },
            _ => throw new ArgumentException(vector?.GetType().Name),
        };

        [Fact]
        public void VectorHelpersBuildAndRoundEachComponent()
        {
            Assert.Equal(new Vector3(2, 2, 2), 2f.Vec3());
            Assert.Equal(new Vector3(1, 2, 3), new Vector2(1, 2).Vec3(3));
            Assert.Equal(new Vector3(1, 2, 3), Vector.Vec3(1, new Vector2(2, 3)));
            Assert.Equal(new Vector4(1, 2, 3, 4), Vector.Vec4(new Vector2(1, 2), new Vector2(3, 4)));
            Assert.Equal(new Vector4(1, 2, 3, 4), Vector.Vec4(1, new Vector2(2, 3), 4));

            var v = new Vector4(-1.5f, 2.5f, 3.5f, -0.2f);
            Assert.Equal(new Vector4(1.5f, 2.5f, 3.5f, 0.2f), v.Abs());
            // Round sends halves to the even neighbour: -1.5 to -2, 2.5 to 2, 3.5 to 4. -0.2
            // rounds to 0, floors to -1 and ceils to 0.
            Assert.Equal(new Vector4(-2, 2, 4, 0), v.Round());
            Assert.Equal(new Vector4(-2, 2, 3, -1), v.Floor());
            Assert.Equal(new Vector4(-1, 3, 4, 0), v.Ceil());
        }

        [Fact]
        public void GaussianKernelPeaksInTheMiddleAndIsSymmetric()
        {
            // A sigma of 5 with 21 entries puts the centre at index 10, and its value equals the
            // normal density peak 1 / (√(2π) · 5).
            var kernel = GaussianKernel.Calculate(5, 21);
            Assert.Equal(21, kernel.Length);
            Assert.Equal(1 / (Math.Sqrt(2 * Math.PI) * 5), kernel[10], 6);
            // Index 15 is one sigma from the centre, so its ratio to the peak is e^-0.5.
            Assert.Equal(Math.Exp(-0.5), kernel[15] / kernel[10], 5);
            // Entries mirror around index 10 and rise strictly toward it from both ends.
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(kernel[i], kernel[20 - i]);
                Assert.True(kernel[i] < kernel[i + 1]);
            }
        }
    }
}
