/*
 * Switches sets of GameObjects and Behaviours between two opposite states: the activate lists
 * follow the flag and the deactivate lists get its inverse. Awake can apply initializeAsOn at
 * startup, and OnTrigger always switches to the on state, so triggering never turns things back
 * off.
 */
using UnityEngine;

namespace Dalnoren.Game
{
    public class ActivatorTrigger : GameTrigger
    {
        public GameObject[] activateObjects;
        public GameObject[] deactivateObjects;
        
        public Behaviour[] activateComponents;
        public Behaviour[] deactivateComponents;

        public bool initializeAsOn;
        /// <summary>
        /// When false, Awake applies nothing and the listed objects keep their scene state until
        /// the trigger fires.
        /// </summary>
        public bool initializeOnAwake = true;

        private void Awake()
        {
            if (initializeOnAwake)
            {
                Toggle(initializeAsOn);
            }
        }

        private void Toggle(bool on)
        {
            foreach (var obj in activateObjects)
            {
                obj.SetActive(on);
            }
            foreach (var obj in deactivateObjects)
            {
                obj.SetActive(!on);
            }

            foreach (var comp in activateComponents)
            {
                comp.enabled = on;
            }
            foreach (var comp in deactivateComponents)
            {
                comp.enabled = !on;
            }
        }

        public override void OnTrigger()
        {
            Toggle(true);
        }
    }
}
