// Stand-in for the FingerGestures sample UI: holds the help text that the sample gives it. Nothing is drawn.
using UnityEngine;

public class SampleUI : MonoBehaviour
{
    public string helpText = "";
}
