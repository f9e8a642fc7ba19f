/*
 * Trigger volume that, when the Player-tagged object enters, sets the fade distance of every
 * LightDistance in lightOBJS to 100 or 10, depending on this trigger's own tag.
 */
using UnityEngine;



public class ChangeLights_Room2 : MonoBehaviour {



	public GameObject[] lightOBJS;



	void OnTriggerEnter(Collider Other)
	{
		if (Other.gameObject.tag == "Player")
		{
			// The tag on this trigger, not on the player, picks the value. Each lightOBJS entry
			// must carry a LightDistance, because the lookup is used without a check.
			if (this.gameObject.tag == "LightsRoom2_DistanceUp")
			{
				DistanceUp();
			}
			if (this.gameObject.tag == "LightsRoom2_DistanceDown")
			{
				DistanceDown();
			}
		}
	}



	void DistanceUp()
	{
		LightDistance thisLightDistance;

		for (int i = 0; i < lightOBJS.Length; i++)
		{
			thisLightDistance           = lightOBJS[i].GetComponent<LightDistance>();
			thisLightDistance.distance1 = 100f;
		}
	}



	void DistanceDown()
	{
		LightDistance thisLightDistance;

		for (int i = 0; i < lightOBJS.Length; i++)
		{
			thisLightDistance           = lightOBJS[i].GetComponent<LightDistance>();
			thisLightDistance.distance1 = 10f;
		}
	}
}
