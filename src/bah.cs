/*
 * Makes a NavMeshAgent wander: every wanderTimer seconds it is sent to a random navmesh point
 * within wanderRadius of its position.
 */
using UnityEngine;
using UnityEngine.AI;

public class bah : MonoBehaviour
{
    public float wanderRadius;

    public float wanderTimer;

    private Transform target;
    private NavMeshAgent agent;
    private float timer;

    // Use this for initialization
    void OnEnable()
    {
        agent = GetComponent<NavMeshAgent>();
        // Starting the timer full makes the first Update pick a destination at once.
        timer = wanderTimer;

    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;


        if (timer >= wanderTimer)
        {
            Vector3 newPos = RandomNavSphere(transform.position, wanderRadius, -1);
            agent.SetDestination(newPos);
            timer = 0;
        }

    }

    public static Vector3 RandomNavSphere(Vector3 origin, float dist, int areaMask)
    {
        Vector3 randDirection = Random.insideUnitSphere * dist;

        randDirection += origin;

        NavMeshHit navHit;

        // Snaps the random point to the nearest navmesh within dist; if there is none, the agent
        // targets its own position and stays put.
        if (!NavMesh.SamplePosition(randDirection, out navHit, dist, areaMask)) return origin;

        return navHit.position;
    }
}
