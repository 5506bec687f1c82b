// Stand-in for the first-person controller asset's Ironsights: the reload flag and the zoom mode src reads.
using UnityEngine;

public class Ironsights : MonoBehaviour
{
    public enum zoomType
    {
        hold,
        toggle,
        both
    }

    public zoomType zoomMode;
    public bool reloading;
}
