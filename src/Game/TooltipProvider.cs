/*
 * Holds a tooltip in two languages plus an offset. Message returns the greek text when
 * Localization.Locale has its default value, and english otherwise.
 */
using Dalnoren.Extensions;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dalnoren.Game
{
    public class TooltipProvider : MonoBehaviour
    {
        [SerializeField]
        private string greek;
        [SerializeField]
        private string english;

        public string Message
        {
            get
            {
                return Localization.Locale == default ? greek : english;
            }
        }

        public Vector2 tooltipOffset;
        /// <summary>
        /// Copies only the two texts; tooltipOffset is left unchanged.
        /// </summary>
        public void CopyFrom(TooltipProvider tooltipProvider)
        {
            greek = tooltipProvider.greek;
            english = tooltipProvider.english;
        }
    }
}
