/*
 * Shows an outline in place of an item until Activate reveals the item. Awake hides placed,
 * defaulting it to this GameObject, and shows the outline, and Activate reverses both.
 */
using UnityEngine;
using Dalnoren.Game;

namespace Dalnoren.Game4
{
    [SelectionBase]
    public class PlacedItem : MonoBehaviour
    {
        public GameObject placed;
        public GameObject outline;

        private void Awake()
        {
            if (placed == null)
            {
                placed = gameObject;
            }
            
            placed.SetActive(false);

            if (outline != null)
            {
                outline.SetActive(true);
            }
        }

        public void Activate()
        {
            if (outline != null)
            {
                outline.SetActive(false);
            }
            placed.SetActive(true);
        }
    }
}
