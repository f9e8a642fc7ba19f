/*
 * Website button. Hovering makes it glow, pressing shifts it 0.1 units along +x, and releasing
 * pops it back, plays a click and opens the site once the sound has finished.
 */
using UnityEngine;
using System.Collections;



public class RalbemexWebsite : MonoBehaviour {



	private Vector3 position0;
	private Vector3 position1;
	private Renderer thisRenderer;
	private AudioSource thisAudioSource;
	private bool mouseUpRunning = false;
	private float positionOffset = 0.1f;
	private string websiteURL =	"http://www.ralbemex.example";

	private Color originalColor  = new Color(0.8f, 0.8f, 0.8f, 1f);
	private Color highlightColor = new Color(1f, 1f, 1f, 1f);

	public AudioClip clickSFX;



	void Start()
	{
		this.gameObject.AddComponent<AudioSource>();
		thisAudioSource             = this.gameObject.GetComponent<AudioSource>();
		thisAudioSource.playOnAwake = false;
		thisAudioSource.loop        = false;

		position0    = this.gameObject.transform.position;
		position1    = new Vector3(position0.x + positionOffset, position0.y, position0.z);
		thisRenderer = this.gameObject.GetComponent<Renderer>();
	}



	void OnMouseDown()
	{
		this.gameObject.transform.position = position1;
	}



	void OnMouseUp()
	{
		// This lock belongs to this button alone, so its sequence does not block the icons or
		// videos, and repeated releases during the sound are ignored.
		if (mouseUpRunning == false)
		{
			mouseUpRunning = true;

			StartCoroutine(OnMouseUp_());
		}
	}



	IEnumerator OnMouseUp_()
	{
		this.gameObject.transform.position = position0;

		thisAudioSource.clip = clickSFX;
		thisAudioSource.Play();

		// Unlike the other link buttons, this one waits for the whole clip by checking isPlaying
		// each frame, instead of waiting half the clip's length.
		while (thisAudioSource.isPlaying)
		{
			yield return null;
		}

		mouseUpRunning = false;
		Application.OpenURL(websiteURL);
	}



	void OnMouseOver()
	{
		thisRenderer.material.SetColor("_EmissionColor", highlightColor);
	}



	void OnMouseExit()
	{
		thisRenderer.material.SetColor("_EmissionColor", originalColor);
	}
}
