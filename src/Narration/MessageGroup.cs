/*
 * Holds an ordered sequence of child Message objects and activates at most one at a time. Awake
 * gathers child Messages in hierarchy order and deactivates them. MoveToNext steps forward, hiding
 * the previous message and showing the next, and ResetMessages hides the current one and returns
 * to before the start.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dalnoren.Narration
{
    public class MessageGroup : MonoBehaviour
    {
        private List<Message> _messages;
        private int _currentIndex;


        private void Awake()
        {
            Transform t = transform;
            _messages = new List<Message>(t.childCount);
            foreach (Transform child in t)
            {
                Message m = child.GetComponent<Message>();
                if (m == null) continue;
                
                _messages.Add(m);
                m.gameObject.SetActive(false);
            }

            // -1 means no message has started, so the first MoveToNext lands on index 0.
            _currentIndex = -1;
        }

        public int MessageCount => _messages.Count;
        public Message CurrentMessage => _currentIndex >= 0 && _currentIndex < _messages.Count ? _messages[_currentIndex] : null;

        private void StopMessage(int index)
        {
            _messages[index].gameObject.SetActive(false);
        }


        private void StartMessage(int index)
        {
            _messages[index].gameObject.SetActive(true);
        }

        public bool MoveToNext()
        {
            if (_currentIndex >= 0 && _currentIndex < _messages.Count)
            {
                StopMessage(_currentIndex);
            }

            // Past the last message the index stays beyond the list, CurrentMessage is null, and
            // false is returned until ResetMessages is called.
            _currentIndex++;
            if (_currentIndex >= _messages.Count)
                return false;

            StartMessage(_currentIndex);
            return true;
        }

        public void ResetMessages()
        {
            if (_currentIndex >= 0 && _currentIndex < _messages.Count)
            {
                StopMessage(_currentIndex);
            }

            _currentIndex = -1;
        }
    }
}
