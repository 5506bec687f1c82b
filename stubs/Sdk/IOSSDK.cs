// Stand-in for the iOS SDK manager component: src only looks it up by type (NotDD: FindObjectsOfType<IOSSDK>);
// like the SDK's manager it keeps its object across scene loads.
using UnityEngine;

public class IOSSDK : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
