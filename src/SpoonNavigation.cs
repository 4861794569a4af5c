/*
 * Moves a spoon along a path of SpoonNode children on a timeline. Start snaps the spoon to the
 * first node. Each time a node is reached, MoveNextNode applies that node's phase, pose and
 * activations, then schedules the next segment. The segment holds at the node for its delay and
 * then takes distance / speed seconds. Between arrivals, Update interpolates position and
 * rotation. The navigator destroys itself when there are no nodes, or when the last node is
 * reached.
 */
using UnityEngine;

namespace Dalnoren
{
    public class SpoonNavigation : MonoBehaviour
    {
        [SerializeField] Spoon target;
        [SerializeField] float speed = 1f;
        SpoonNode[] _nodes;
        int _nodeIndex;
        int _activateNode;
        
        float _nextNodeTime;
        float _previousNodeTime;
        float _time;

        private void Awake()
        {
            _nodeIndex = 0;
            _activateNode = 0;
            // Only active SpoonNodes on this object or its children are used, in hierarchy order.
            _nodes = GetComponentsInChildren<SpoonNode>();
        }

        private void Start()
        {
            if (_nodes.Length == 0)
            {
                Destroy(gameObject);
                return;
            }
            
            var targetTr = target.transform;
            var tr = _nodes[0].transform;
            targetTr.position = tr.position;
            targetTr.rotation = tr.rotation;

            // Applies node 0 and schedules the first segment. A single node leaves nothing to
            // travel, so the navigator removes itself.
            var hasNextNode = MoveNextNode();
            if (!hasNextNode)
            {
                Destroy(gameObject);
            }
        }

        /// <summary>
        /// Called on arrival at _nodeIndex. The last node's phase, position and activations are
        /// still applied before this returns false, and the caller then destroys the navigator.
        /// </summary>
        private bool MoveNextNode()
        {
            if (_nodeIndex >= _nodes.Length)
            {
                return false;
            }
            
            var node = CurrentNode;

            if (node.activatePhase)
            {
                target.Phase = node.phase;
            }

            var targetTransform = target.transform;
            targetTransform.position = node.Position;
            targetTransform.rotation = node.Rotation;

            if (node.activateThese != null)
            {
                foreach (var go in node.activateThese)
                {
                    go.SetActive(true);
                }
            }

            if (!HasNextNode)
            {
                return false;
            }

            var next = NextNode;
            // Speed changes add up: with a speed of 1 and multipliers of 2 and then 1.5 on
            // successive nodes, the segments run at 2 and then 3 units per second.
            speed *= node.multiplySpeed;
            
            // Only x and y count toward the distance, and assigning these Vector2 positions also
            // sets the spoon's z to 0.
            var distance = Vector2.Distance(node.Position, next.Position);

            _previousNodeTime = _nextNodeTime;
            _nextNodeTime += distance / speed;
            
            // Example: arriving at time 0 with a delay of 0.5, a distance of 2 and a speed of 1
            // gives a hold until 0.5 and arrival at 2.5, so at time 1.5 the spoon is halfway.
            _previousNodeTime += node.delay;
            _nextNodeTime += node.delay;

            return true;
        }

        private bool HasNextNode => _nodeIndex + 1 < _nodes.Length;
        private SpoonNode CurrentNode => _nodes[_nodeIndex];
        private SpoonNode NextNode => _nodes[_nodeIndex + 1];

        private void Update()
        {
            _time += Time.deltaTime;

            // At most one node is reached per frame, and on that frame the spoon snaps exactly
            // onto the node.
            if (_time >= _nextNodeTime)
            {
                _nodeIndex++;
					
                var hasNextNode = MoveNextNode();
                if (!hasNextNode)
                {
                    Destroy(gameObject);
                    return;
                }
            }
            else if (_time >= _previousNodeTime)
            {
                // Interpolate
                var subTime = _time - _previousNodeTime;
                var subDuration = _nextNodeTime - _previousNodeTime;

                // A zero-length segment never reaches this division, because equal times already
                // take the arrival branch above.
                var interpolate = subTime / subDuration;

                target.transform.position = Vector2.Lerp(CurrentNode.Position, NextNode.Position, interpolate);
                target.transform.rotation = Quaternion.Lerp(CurrentNode.Rotation, NextNode.Rotation, interpolate);
            }
        }
    }
}
