/*
 * Base type that InputController clicks; subclasses override EnableClick to refuse clicks and
 * OnClick to respond.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalnoren.Game
{
    public class Clickable : MonoBehaviour
    {
        public virtual bool EnableClick => true;

        public virtual void OnClick(Vector2 mousePosition)
        {
        }
    }

    public class ClickablePattern
    {
    }
}
