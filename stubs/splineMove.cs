// Replaces the asset-store package Simple Waypoint System (SWS.splineMove only): while enabled it
// walks its object through the path points at its speed, facing where it goes, and stops at the
// last one.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public Transform[] pathPoints = new Transform[0];
        public float speed = 1f;
        int next;

        void Update()
        {
            float step = speed * Time.deltaTime;
            while (next < pathPoints.Length)
            {
                Vector3 way = pathPoints[next].position - transform.position;
                if (way.magnitude > 0)
                {
                    transform.rotation = Quaternion.LookRotation(way);
                }
                if (step < way.magnitude)
                {
                    transform.position += way.normalized * step;
                    return;
                }
                transform.position = pathPoints[next++].position;
                step -= way.magnitude;
            }
        }
    }
}
