/*
 * Sends every LandingPageMovableGroup back along its current motion over 0.5 seconds when clicked.
 */
using Dalnoren;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Dalnoren
{
    public class LandingPageGoBackButton : AutoButton
    {
        protected override void OnClick()
        {
            var all = FindObjectsOfType<LandingPageMovableGroup>();
            foreach (var pair in all)
            {
                // Each group reverses its own motion, so groups that have not moved yet just reuse
                // their stored start and end.
                pair.ReverseBegin(0.5f);   
            }
        }
    }
}
