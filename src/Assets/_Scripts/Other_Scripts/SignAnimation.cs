/*
 * Pulses this renderer's emission from a dim 0.2 grey up to 3 and back down. A coroutine restarts
 * itself after each cycle, so the pulse repeats for as long as the component runs.
 */
using UnityEngine;
using System.Collections;



public class SignAnimation : MonoBehaviour {



	private Renderer thisRenderer;
	private float emission0 = 0.2f;
	private float emission1 = 3f;
	private Color emissionColor0;
	private Color emissionColor1;
	private Color currentEmissionColor;



	void Start()
	{
		thisRenderer   = this.gameObject.GetComponent<Renderer>();

		emissionColor0 = new Color(emission0, emission0, emission0, 1f);
		emissionColor1 = new Color(emission1, emission1, emission1, 1f);

		StartCoroutine(Start_());
	}



	IEnumerator Start_()
	{
		// Each fade takes about 100 steps of 0.01. At i = 0.5 the grey is 0.2 + 0.5 × 2.8 = 1.6.
		for (float i = 0; i < 1f; i += 0.01f)
		{
			currentEmissionColor = Color.Lerp(emissionColor0, emissionColor1, i);
			thisRenderer.material.SetColor("_EmissionColor", currentEmissionColor);

			yield return new WaitForSeconds(0.01f);
		}

		for (float i = 0; i < 1f; i += 0.01f)
		{
			currentEmissionColor = Color.Lerp(emissionColor0, emissionColor1, 1f - i);
			thisRenderer.material.SetColor("_EmissionColor", currentEmissionColor);

			yield return new WaitForSeconds(0.01f);
		}

		// Starting a fresh copy after both fades is what makes the pulse loop.
		StartCoroutine(Start_());
	}
}
