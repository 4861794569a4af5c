/*
 * Drives a spoon sprite and its wine object through phases that are set from outside through the
 * Phase property. Each assignment runs that phase's action once. The wine can be shown, both
 * sprites can be moved between the Default and Background sorting layers, and pouring starts an
 * animation in Update that shrinks the wine to zero while sliding it by wineObjectPourOffset.
 * Finish fires the GameTrigger on the same object. Setting the serialized field in the inspector
 * runs no action; only the setter does.
 */
using System;
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    public class Spoon : MonoBehaviour
    {
        
        public enum SpoonPhase
        {
            None = 0,
            Start = 1,
            ActivateWine = 2,
            BringToFront = 3,
            BringToBack = 4,
            PourWine = 5,
            Finish = 6
        }
        
        [SerializeField] SpoonPhase phase;
        [SerializeField] GameObject wineObject;

        [SerializeField] float pouringSpeed = 1f;
        [SerializeField] Vector3 wineObjectPourOffset = new Vector3(0.15f, -0.15f, 0f);
        
        bool _pouring;
        float _pouringTime;
        Vector3 _startPouringScale;
        Vector3 _startPouringPosition;

        void ActivateWine()
        {
            wineObject.SetActive(true);
        }

        void BringToFront()
        {
            GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            wineObject.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
        }

        void BringToBack()
        {
            GetComponent<SpriteRenderer>().sortingLayerName = "Background";
            wineObject.GetComponent<SpriteRenderer>().sortingLayerName = "Background";
        }

        /// <summary>
        /// Captures the wine's scale and position at the moment pouring starts, so the animation
        /// shrinks and moves it from there.
        /// </summary>
        void PourWine()
        {
            _pouring = true;
            _startPouringScale = wineObject.transform.localScale;
            _startPouringPosition = wineObject.transform.localPosition;
        }

        void Update()
        {
            if (_pouring)
            {
                // Progress grows by pouringSpeed per second and is clamped to 1. With a speed of
                // 2, the pour completes in half a second and then holds at zero scale.
                _pouringTime += Time.deltaTime * pouringSpeed;
                var t = Mathf.Min(1f, _pouringTime / 1f);
                wineObject.transform.localScale = _startPouringScale * (1f - t);
                wineObject.transform.localPosition = _startPouringPosition + wineObjectPourOffset * t;
            }
        }

        void Finish()
        {
            // This requires a GameTrigger on the same game object.
            GetComponent<GameTrigger>().OnTrigger();
        }

        public SpoonPhase Phase
        {
            get { return phase; }
            set
            {
                phase = value;

                switch (phase)
                {
                    case SpoonPhase.ActivateWine:
                        ActivateWine();
                        break;
                    case SpoonPhase.BringToFront:
                        BringToFront();
                        break;
                    case SpoonPhase.BringToBack:
                        BringToBack();
                        break;
                    case SpoonPhase.PourWine:
                        PourWine();
                        break;
                    case SpoonPhase.Finish:
                        Finish();
                        break;
                    case SpoonPhase.Start:
                        break;
                    case SpoonPhase.None:
                    default:
                        // None is rejected like an undefined value, but only after phase has
                        // already been stored.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
