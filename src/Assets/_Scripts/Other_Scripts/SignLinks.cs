/*
 * Clickable sign. Hovering slides signOBJ along z, pressing darkens this object's emission, and
 * releasing restores the emission, plays a click and opens a link after half the click's length.
 * Start must run first, because it adds the AudioSource and derives both positions and the link
 * from signOBJ's name.
 */
using UnityEngine;
using System.Collections;



public class SignLinks : MonoBehaviour {



	private float positionOffset;
	private string chosenURL;

	private Vector3 position0;
	private Vector3 position1;
	private string thisSignName;
	private Color32 emissionColor0;
	private Color32 emissionColor1;
	private Renderer thisRenderer;

	public  GameObject signOBJ;
	private AudioSource thisAudioSource;
	public  AudioClip clickSFX;



	void Start()
	{
		START_AudioSource_Setup();

		positionOffset  = -0.5f;
		chosenURL       = string.Empty;

		thisSignName    = signOBJ.name;

		emissionColor0 = new Color32(124, 124, 124, 255);
		emissionColor1 = new Color32(77, 77, 77, 255);

		if (thisSignName == "SignTwitter")
		{
			// SignTwitter flips the -0.5 z offset to +0.5 so it slides the opposite way. Other
			// names keep -0.5, and any name besides these two keeps an empty link.
			positionOffset = -positionOffset;
			chosenURL      = "https://twitter.com/Ralbemex";
		}
		else if (thisSignName == "SignYoutube")
		{
			chosenURL = "https://www.youtube.com/user/ralbemex";
		}

		position0    = signOBJ.transform.position;
		position1    = new Vector3(position0.x, position0.y, position0.z + positionOffset);
		thisRenderer = this.gameObject.GetComponent<Renderer>();
	}



	void OnMouseOver()
	{
		signOBJ.transform.position = position1;
	}



	void OnMouseExit()
	{
		signOBJ.transform.position = position0;
	}



	void OnMouseDown()
	{
		thisRenderer.material.SetColor("_EmissionColor", emissionColor1);
	}



	void OnMouseUp()
	{
		StartCoroutine(OnMouseUp_());
	}



	IEnumerator OnMouseUp_()
	{
		thisRenderer.material.SetColor("_EmissionColor", emissionColor0);

		PlaySFX(clickSFX);
		// A 0.6 s clip gives a 0.3 s wait before the link opens.
		float waitTime = clickSFX.length / 2f;
		yield return new WaitForSeconds(waitTime);

		Application.OpenURL(chosenURL);
	}



	void START_AudioSource_Setup()
	{
		this.gameObject.AddComponent<AudioSource>();
		thisAudioSource = this.gameObject.GetComponent<AudioSource>();
	}



	void PlaySFX(AudioClip chosenClip)
	{
		thisAudioSource.Stop();
		thisAudioSource.clip = chosenClip;
		thisAudioSource.Play();
	}
}
