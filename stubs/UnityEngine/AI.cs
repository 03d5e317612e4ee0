// Stand-in for the Unity engine: a navigation agent that walks straight to its destination, and nav-mesh build sources.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3? target;
        public float speed = 3.5f;
        public bool pathPending { get { return false; } }
        public Vector3 destination { get { return target ?? transform.position; } set { target = value; } }
        public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }

        /// <summary>
        /// Moves in a straight line at speed, with no path or acceleration, unlike Unity's agent,
        /// which follows the nav mesh.
        /// </summary>
        internal override void Tick()
        {
            Vector3 gap = destination - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = gap.magnitude <= step ? destination : transform.position + gap.normalized * step;
        }
    }

    public enum NavMeshBuildSourceShape { Mesh = 0, Terrain = 1 }

    public struct NavMeshBuildSource
    {
        public NavMeshBuildSourceShape shape;
        public Object sourceObject;
        public Matrix4x4 transform;
        public int area;
    }
}
