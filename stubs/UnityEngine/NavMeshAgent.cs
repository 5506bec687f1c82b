// Engine stand-in: Unity's NavMeshAgent; it walks straight to its destination at its speed.
namespace UnityEngine
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float angularSpeed = 120f;
        Vector3 target;
        bool stopped = true;

        public Vector3 destination
        {
            get { return target; }
            set { SetDestination(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            this.target = target;
            stopped = false;
            return true;
        }

        public void Stop()
        {
            stopped = true;
        }

        public float remainingDistance
        {
            get { return Vector3.Distance(transform.position, target); }
        }

        internal override void Tick()
        {
            if (stopped)
                return;
            Vector3 to = target - transform.position;
            if (to.magnitude <= speed * Time.deltaTime)
            {
                transform.position = target;
                return;
            }
            Vector3 flat = new Vector3(to.x, 0, to.z);
            if (flat != Vector3.zero)
                transform.rotation = Quaternion.LookRotation(flat);
            transform.position += to.normalized * speed * Time.deltaTime;
        }
    }
}
