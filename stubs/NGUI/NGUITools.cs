// NGUI stand-in: NGUITools, the helpers the game calls.
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void Destroy(Object obj)
    {
        if (obj == null)
            return;
        GameObject go = obj as GameObject;
        if (go != null)
            go.transform.parent = null;
        Object.Destroy(obj);
    }

    public static Camera FindCameraForLayer(int layer)
    {
        foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
        {
            Camera cam = (Camera)o;
            // This matches the camera object's own layer, while NGUI picks a camera whose culling
            // mask renders that layer.
            if (cam.gameObject.layer == layer)
                return cam;
        }
        return null;
    }
}
