/*
 * Every half second after the object is enabled, checks whether the particle system and its
 * children have finished, then deactivates or destroys the object according to OnlyDeactivate.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class WFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;
	
	void OnEnable()
	{
		// Starts on every enable, so an object that was deactivated and later re-enabled gets a
		// fresh check.
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()
	{
		while(true) {
			yield return new WaitForSeconds(0.5f);
			if (!particleSystem.IsAlive(true)) 
			{
				if(OnlyDeactivate) 
				{
					gameObject.SetActive(false);
				}
				else 
					Destroy(gameObject);
				break;
			}
		}
	}
}
