/*
 * Each frame, scales this light's intensity by how close the Player-tagged object is, relative to
 * the intensity cached in Start.
 */
using UnityEngine;



public class LightDistance : MonoBehaviour {



	private GameObject playerOBJ;
	private Light      thisLight;
	private float      originalLightIntensity;
	private float      lightIntensity;
	private float      distanceToPlayer;
	public  float      distance1 = 20f;



	void Start()
	{
		playerOBJ              = GameObject.FindGameObjectWithTag("Player");
		thisLight              = this.gameObject.GetComponent<Light>();
		originalLightIntensity = thisLight.intensity;
	}



	void Update()
	{
		distanceToPlayer    = Vector3.Distance(transform.position, playerOBJ.transform.position);
		// The factor falls from 1 at the light to 0 at distance1. With distance1 at 20 and the
		// player 5 away, (20 - 5) / 20 = 0.75 of the original.
		lightIntensity      = (distance1 - distanceToPlayer) / distance1;
		thisLight.intensity = lightIntensity * originalLightIntensity;
	}
}
