/*
 * Keeps a far-travelling object near the origin. In LateUpdate, once its horizontal distance from
 * the origin passes threshold, every root Transform not on layer 14 is shifted back by that
 * offset, and so is every legacy particle. This puts the object back near the origin at the same
 * height. worldRecenterTime records when the last shift happened.
 */
using UnityEngine;

public class WorldRecenter : MonoBehaviour {
    public float threshold = 700;
    public bool refreshTerrain = true;

    Object[] objects;
    [HideInInspector]
    public float worldRecenterTime;

    void LateUpdate()
    {
        Vector3 playerOffset = gameObject.transform.position;
        // Height is dropped, so nothing moves vertically: at (600, 5, 500) the magnitude is about
        // 781, which passes 700.
        playerOffset.y = 0;

        if (playerOffset.magnitude > threshold)
        {
            worldRecenterTime = Time.time;

            objects = FindObjectsOfType(typeof(Transform));

            foreach (Object o in objects)
            {
                Transform t = (Transform)o;
                // Only roots are moved, because children follow their parents.
                if (t.parent == null && t.gameObject.layer != 14)
                {
                    t.position -= playerOffset;
                }
            }

            objects = FindObjectsOfType(typeof(ParticleEmitter));
            foreach (Object o in objects)
            {
                ParticleEmitter pe = (ParticleEmitter)o;

                // Particles live outside the transform hierarchy, so they are copied out, shifted
                // and written back.
                Particle[] particles = pe.particles;
                for (int i = 0; i < particles.Length; i++)
                {
                    particles[i].position -= playerOffset;
                }
                pe.particles = particles;
            }

            // Runs only when refreshTerrain is set and a terrain is active.
            if (refreshTerrain && Terrain.activeTerrain)
            {
                TerrainData terrainData = Terrain.activeTerrain.terrainData;
                float[,] heights = terrainData.GetHeights(0, 0, 0, 0);
                terrainData.SetHeights(0, 0, heights);
            }
        }
    }
}
