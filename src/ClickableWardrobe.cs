/*
 * On click, activates every GameObject in enableThese and then deactivates its own GameObject, so
 * it stays inactive until something reactivates it.
 */
using Dalnoren.Extensions;
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    public class ClickableWardrobe : Clickable
    {
        public GameObject[] enableThese;
        
        public override void OnClick(Vector2 mousePosition)
        {
            foreach (GameObject obj in enableThese)
            {
                obj.SetActive(true);
            }
            
            gameObject.SetActive(false);

        }
        
    }
}
