// Stand-in for the FingerGestures sample base script: a MonoBehaviour whose subclasses supply help text.
using UnityEngine;

public class SampleBase : MonoBehaviour
{
    protected virtual string GetHelpText()
    {
        return string.Empty;
    }
}
