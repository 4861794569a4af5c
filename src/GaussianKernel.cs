/*
 * Builds a one-dimensional Gaussian weight table centered on the middle index.
 */
using System;

namespace Dalnoren
{
    public static class GaussianKernel
    {
        public static float[] Calculate(double sigma, int size)
        {
            var returned = new float[size];
            var middle = size / 2;
            for (int x = 0; x < size; x++)
            {
                // For sigma 5 and size 21 the middle is 10: index 10 gets about 0.0798, and index
                // 0 gets exp(-2) times that, about 0.0108. The weights are not rescaled to sum to
                // 1.
                returned[x] = (float) ((1 / (Math.Sqrt(2 * Math.PI) * sigma)) * Math.Exp(-((x - middle) * (x - middle)) / (2 * sigma * sigma)));
            }

            return returned;
        }
    }
}
