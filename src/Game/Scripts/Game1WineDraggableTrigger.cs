/*
 * When triggered, spawns a new sprite object that copies this object's sprite and scale. It is
 * placed at this object's x clamped into rangeX and at the fixed height setY, carries a
 * Game2WinePotEnd marker and draws at sorting order 100.
 */
using UnityEngine;

namespace Dalnoren.Game.Scripts {
    public class Game1WineDraggableTrigger : GameTrigger {
        public float setY;
        public Vector2 rangeX;

        public override void OnTrigger() {
            var sr = GetComponent<SpriteRenderer>();
            var thisTransform = transform;

            var go = new GameObject("Game 3 kylikas");
            var thisPosition = thisTransform.position;
            // rangeX.x acts as the minimum and rangeX.y as the maximum, so x = 7 with (0, 5)
            // becomes 5.
            thisPosition.x = Mathf.Clamp(thisPosition.x, rangeX.x, rangeX.y); 
            thisPosition.y = setY;
            go.transform.position = thisPosition;
            go.transform.localScale = thisTransform.localScale;
            // The marker component is how Game2FadeOut later finds this spawned pot.
            go.AddComponent<Game2WinePotEnd>();
            var spriteRenderer = go.AddComponent<SpriteRenderer>();

            spriteRenderer.sprite = sr.sprite;
            spriteRenderer.sortingOrder = 100;
        }
    }
}
