// Stand-in for the iOS SDK manager component: src only looks it up by type (NotDD: FindObjectsOfType<IOSSDK>), so it has no members.
using UnityEngine;

public class IOSSDK : MonoBehaviour
{
}
