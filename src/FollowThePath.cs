/*
 * Moves the object along the waypoints array in order while moveAllowed is true, moving on to the
 * next waypoint each time it reaches the current one and stopping after the last.
 */
using UnityEngine;

public class FollowThePath : MonoBehaviour
{
    [SerializeField] private float moveSpeed = 1f;
    public Transform[] waypoints;
    [HideInInspector] public int waypointIndex = 0;
    public bool moveAllowed;
    // Start is called before the first frame update
    void Start()
    {
        // Snaps to the starting waypoint; an empty waypoints array throws here.
        transform.position = waypoints[waypointIndex].transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (moveAllowed)
        {
            Move();
        }
    }
    void Move()
    {
        // Once waypointIndex reaches waypoints.Length, the object stays put.
        if (waypointIndex <= waypoints.Length - 1)
        {
            transform.position = Vector2.MoveTowards(transform.position,
                waypoints[waypointIndex].transform.position,
                moveSpeed * Time.deltaTime
             );

            if (transform.position == waypoints[waypointIndex].transform.position)
            {
                waypointIndex += 1;
            }
        }
    }
}
