/*
 * Button that toggles which store platform the app icons open. The choice is kept as the
 * GamesPlatformChosen string in PlayerPrefs and shown by lighting either the iOS or the Android
 * sign. Hovering lowers the button and leaving raises it, and each release plays a click and calls
 * ChangePlatform.
 */
using UnityEngine;



public class ChooseAppsPlatform : MonoBehaviour {



	private AudioSource thisAudioSource;

	private bool mouseUpRunning = false;
	private Vector3 thisStartPosition;
	private Vector3 thisDownPosition;
	private string thisName;
	public  GameObject iosSign;
	public  GameObject androidSign;
	private Renderer iosSignRenderer;
	private Renderer androidSignRenderer;
	private Renderer thisRenderer;
	private float positionOffset = 0.1f;
	private Color startEmission = new Color(0.001f, 0.001f, 0.001f, 1f);
	private Color highlightEmission = new Color(1f, 1f, 1f, 1f);

	public AudioClip clickSFX;



	void Start()
	{
		this.gameObject.AddComponent<AudioSource>();
		thisAudioSource       = this.gameObject.GetComponent<AudioSource>();
		thisAudioSource.playOnAwake = false;
		thisAudioSource.loop        = false;

		thisName = this.gameObject.name;

		// Every Start resets the key to IOS, so a choice saved by an earlier run does not carry
		// over. AppIcon reads the key on each click.
		PlayerPrefs.SetString("GamesPlatformChosen", "IOS");

		iosSignRenderer     = iosSign.GetComponent<Renderer>();
		androidSignRenderer = androidSign.GetComponent<Renderer>();
		thisRenderer        = this.gameObject.GetComponent<Renderer>();

		thisStartPosition = this.gameObject.transform.position;
		// The hover position is 0.1 units lower on y.
		thisDownPosition  = new Vector3(thisStartPosition.x, thisStartPosition.y - positionOffset, thisStartPosition.z);
	}



	/// <summary>
	/// Flips IOS to ANDROID and back, dimming the old sign to 0.001 grey and lighting the new one
	/// at full white. A key holding any other value changes nothing.
	/// </summary>
	public void ChangePlatform()
	{
		if (PlayerPrefs.GetString("GamesPlatformChosen") == "IOS")
		{
			PlayerPrefs.SetString("GamesPlatformChosen", "ANDROID");

			iosSignRenderer.material.SetColor("_EmissionColor", startEmission);
			androidSignRenderer.material.SetColor("_EmissionColor", highlightEmission);
		}
		else if (PlayerPrefs.GetString("GamesPlatformChosen") == "ANDROID")
		{
			PlayerPrefs.SetString("GamesPlatformChosen", "IOS");

			androidSignRenderer.material.SetColor("_EmissionColor", startEmission);
			iosSignRenderer.material.SetColor("_EmissionColor", highlightEmission);
		}
	}



	void OnMouseOver()
	{
		this.gameObject.transform.position = thisDownPosition;
	}



	void OnMouseExit()
	{
		this.gameObject.transform.position = thisStartPosition;
	}



	void OnMouseUp()
	{
		if (mouseUpRunning == false)
		{
			mouseUpRunning = true;

			thisAudioSource.Stop();
			thisAudioSource.clip = clickSFX;
			thisAudioSource.Play();

			ChangePlatform();

			mouseUpRunning = false;
		}
	}
}
