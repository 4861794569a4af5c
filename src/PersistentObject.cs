/*
 * Keeps its GameObject alive across scene loads.
 */
using UnityEngine;

namespace Dalnoren
{
    public class PersistentObject : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
