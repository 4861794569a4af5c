/*
 * Layer indices looked up by name once, when the class is first used; a layer name that is not
 * defined yields -1.
 */
using UnityEngine;

namespace Dalnoren
{
    public static class Const 
    {
        public static readonly int ClickableLayer = LayerMask.NameToLayer("Clickable");
        public static readonly int OutlineLayer = LayerMask.NameToLayer("Outline");
        public static readonly int DefaultLayer = LayerMask.NameToLayer("Default");
    }
}
