/*
 * Turns the object to face a camera. If none is assigned, Start picks one named "MainCamera",
 * taking the last if there are several. Each frame the object faces the camera and rolls by _Rot,
 * which grows by _RotSpeed degrees per second.
 */
using UnityEngine;

public class BBFull : MonoBehaviour
{
    public Camera _Camera;
    public float _Rot;
    public float _RotSpeed;
    private bool animPlayed = false;

    // Use this for initialization
    void Start()
    {
        if (null == _Camera)
        {
            Camera[] cameras = FindObjectsOfType(typeof(Camera)) as Camera[];
            for (int i = 0; i < cameras.Length; ++i)
            {
                if (cameras[i].name.Equals("MainCamera"))
                    _Camera = cameras[i];
            }
        }
            

        if (null != _Camera)
        {
            Quaternion q = Quaternion.Euler(0.0f, _Rot, 0.0f);
            transform.LookAt(_Camera.transform.position);
            // Start applies _Rot as a yaw offset, while Update uses the same field as a roll
            // around the facing axis.
            transform.rotation = transform.rotation * q;
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (null != _Camera)
        {
            float deltaTime = Time.deltaTime;
            _Rot += deltaTime * _RotSpeed;
            Quaternion q = Quaternion.Euler(0.0f, 0.0f, _Rot);
            transform.LookAt(_Camera.transform.position);
            transform.rotation = transform.rotation * q;
        }
    }
}
