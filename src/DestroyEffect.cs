/*
 * Destroys its object once more than duration seconds of game time have passed since Start.
 */
using UnityEngine;

public class DestroyEffect : MonoBehaviour
{
    private float startTime;
    public float duration;

    private void Start()
    {
        startTime = Time.time;
    }

    private void Update()
    {
        if (Time.time - startTime > duration)
        {
            Destroy(gameObject);
        }
    }
}
