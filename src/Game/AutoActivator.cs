/*
 * Mirrors this component's enabled state onto four lists: while it is enabled, the activate lists
 * are switched on and the deactivate lists off, and disabling reverses that. All three lifecycle
 * hooks go through Toggle.
 */
using UnityEngine;

namespace Dalnoren.Game
{
    public class AutoActivator : MonoBehaviour
    {
        public GameObject[] activateObjects;
        public GameObject[] deactivateObjects;

        public Behaviour[] activateComponents;
        public Behaviour[] deactivateComponents;

        public bool initializeOnAwake = true;
        public bool toggleOnDeactivate = true;

        private void Awake()
        {
            // Set all objects to the opposite of equal at awake
            if (initializeOnAwake) Toggle(false);
        }

        private void Toggle(bool on)
        {
            foreach (var obj in activateObjects)
                obj.SetActive(on);

            foreach (var obj in deactivateObjects)
                obj.SetActive(!on);

            foreach (var comp in activateComponents)
                comp.enabled = on;

            foreach (var comp in deactivateComponents)
                comp.enabled = !on;
        }

        private void OnEnable()
        {
            Toggle(true);
        }

        private void OnDisable()
        {
            if (toggleOnDeactivate) Toggle(false);
        }
    }
}
