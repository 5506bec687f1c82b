// Stand-in for the FingerGestures sample base script: a MonoBehaviour whose subclasses supply help text.
// At Start it hands the text to the sample's SampleUI on the same object, which shows it.
using UnityEngine;

public class SampleBase : MonoBehaviour
{
    SampleUI ui;

    protected virtual string GetHelpText()
    {
        return string.Empty;
    }

    protected virtual void Awake()
    {
        ui = GetComponent<SampleUI>();
    }

    protected virtual void Start()
    {
        if (ui != null)
            ui.helpText = GetHelpText();
    }
}
