// Engine stand-in: Unity's Camera; a pinhole projection onto the fixed screen, nothing is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float farClipPlane = 1000f;
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled)
                        return c;
                }
                return null;
            }
        }

        public static Camera mainCamera
        {
            get { return main; }
        }

        public float fov
        {
            get { return fieldOfView; }
            set { fieldOfView = value; }
        }

        /// <summary>
        /// Perspective only, with the screen's aspect; Unity also handles orthographic cameras.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = transform.InverseTransformPoint(p);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * local.z;
            float w = h * Screen.width / Screen.height;
            if (h == 0)
                return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(0.5f + 0.5f * local.x / w, 0.5f + 0.5f * local.y / h, local.z);
        }

        /// <summary>
        /// The ray starts at the camera's position, whereas Unity's starts on the near clip plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 screen)
        {
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float w = h * Screen.width / Screen.height;
            Vector3 dir = new Vector3((screen.x / Screen.width * 2f - 1f) * w, (screen.y / Screen.height * 2f - 1f) * h, 1f);
            return new Ray(transform.position, transform.TransformDirection(dir));
        }
    }
}
