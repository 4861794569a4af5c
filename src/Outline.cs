/*
 * Uploads a 21-tap Gaussian kernel with sigma 5 to the sprite's material once, at Awake. The
 * shader reads the weights from "kernel" and the tap count from "_kernelWidth".
 */
using UnityEngine;

namespace Dalnoren
{
    public class Outline : MonoBehaviour
    {
        private static readonly int KernelWidth = Shader.PropertyToID("_kernelWidth");
        private static readonly int Kernel = Shader.PropertyToID("kernel");
        private float[] _kernel;
        private Material _material;

        void Awake()
        {
            _kernel = GaussianKernel.Calculate(5,21);
            // Renderer.material gives this renderer its own material instance, so these values do
            // not reach other sprites that share the asset.
            _material = GetComponent<SpriteRenderer>().material;
            _material.SetFloatArray(Kernel, _kernel);
            _material.SetInt(KernelWidth, _kernel.Length);
        }
    }
}
