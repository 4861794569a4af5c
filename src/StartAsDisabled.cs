using UnityEngine;

namespace Dalnoren
{
    /// <summary>
    /// Deactivates its game object as soon as it wakes, so it starts hidden.
    /// </summary>
    public class StartAsDisabled : MonoBehaviour
    {
        void Awake()
        {
            gameObject.SetActive(false);
        }
    }
}
