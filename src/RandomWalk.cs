/*
 * Sends the agent to a new random point once it has no path being computed and is within 0.1 units
 * of its goal.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(NavMeshAgent))]
public class RandomWalk : MonoBehaviour {
    NavMeshAgent m_agent;
    public float m_Range = 25.0f;

    void Start() {
        m_agent = GetComponent<NavMeshAgent>();
    }

    void Update() {
        if (m_agent.pathPending)
            return;

        if (m_agent.remainingDistance > 0.1f)
            return;

        // insideUnitCircle is a Vector2, which converts to a Vector3 with z = 0, so goals lie in
        // the XY plane within m_Range of the world origin.
        m_agent.destination = m_Range * Random.insideUnitCircle;
    }
}
