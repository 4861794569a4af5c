/*
 * Plays a drag demonstration. The hand and the draggable piece slide 3 units left together,
 * `count` times, with each pass lasting `phaseTime`. Then the piece is put back and made
 * draggable, the listed objects are switched on, and the parent tutorial object is destroyed.
 */
using Dalnoren.Game;
using UnityEngine;

namespace Dalnoren
{
    public class HandTutorial : MonoBehaviour
    {
        public float phaseTime = 1.5f;
        public int count = 2;
        public GameObject[] enableThese;
        private Vector3 _startPosition;
        private Vector3 _finalPosition;
        private double _time;
        private Vector3 _dragWithMeLocation;
        [SerializeField] private Game1DraggableWithId dragWithMe;

        void Start()
        {
            _startPosition = transform.position;
            _finalPosition = new Vector3(_startPosition.x - 3, _startPosition.y, _startPosition.z);
            _dragWithMeLocation = dragWithMe.transform.position;

            // Dragging stays disabled while the demonstration moves the piece.
            dragWithMe.enabled = false;
        }

        void Update()
        {
            _time += Time.deltaTime;
            // With phaseTime 1.5 and count 2, the demonstration ends after 3 seconds.
            float finalTime = phaseTime * count;
            if (_time >= finalTime)
            {
                // stop
                dragWithMe.transform.position = _dragWithMeLocation;
                dragWithMe.enabled = true;
                foreach (var g in enableThese)
                {
                    if (g != null)
                    {
                        g.SetActive(true);
                    }
                }
                // This destroys the parent object, so the hand must sit under a parent that holds
                // the whole tutorial.
                Destroy(transform.parent.gameObject);
            }
            else
            {
                // The fractional part restarts each pass: at 2.0 seconds with phaseTime 1.5, x is
                // about 1.33, so the hand is one third of the way, 1 unit left of its start.
                var x = _time / phaseTime;
                float integralPart = Mathf.Floor((float) x);
                var fraction = x - integralPart;
                var location = Vector2.Lerp(_startPosition, _finalPosition, (float) fraction);
                transform.position = location;
                dragWithMe.transform.position = location;
            }
        }
    }
}
