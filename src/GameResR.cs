/*
 * Inspector-filled holder for the play scene's weapon and map prefabs, hit and blood effects,
 * particle system, decoy and skybox materials. GamePlayR finds it on the object tagged Games and
 * exposes it statically, so the managers and GameManagerR can read weapons, maps, decoy and
 * skybox1 from it.
 */
using UnityEngine;

public class GameResR : MonoBehaviour
{

    public static string c = "ZT";

    public GameObject[] weapons = null;

    public GameObject[] maps = null;
    public GameObject hitWallEffect = null;

    public GameObject bloodOutEffectGreen = null;

    public GameObject bloodOutEffectRed = null;

    public GameObject playerbloodOutEffect = null;

    public ParticleSystem fireEffect = null;
    public GameObject zombieDieExplosion = null;

    public GameObject decoy = null;

    public Material skybox1;
    public Material skybox2;

    public Transform lineEf;
    public Transform bombalone;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        print("GameResR Destroy");
    }
}
