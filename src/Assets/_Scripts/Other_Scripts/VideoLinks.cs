/*
 * Clickable video thumbnail. Hovering brightens it and publishes a caption to InformationUI,
 * pressing nudges it sideways, and releasing plays a click and opens the video's link after half
 * the click's length. The object's name selects the link, the caption and the nudge direction. All
 * thumbnails share one lock on the VideoLinks_ object, so while any one click sequence is waiting,
 * releases on every thumbnail are ignored.
 */
using UnityEngine;
using System.Collections;



public class VideoLinks : MonoBehaviour {



	public AudioClip clickSFX;

	private AudioSource thisAudioSource;
	private VideoLinks_ videoLinks_;
	private GameObject videoLinks_OBJ;
	private InformationUI informationUI;
	private GameObject InformationUI_OBJ;

	private string chosenURL = string.Empty;
	private string thisName  = string.Empty;

	private float emission0            = 0.8f;
	private float emission1            = 1f;
	private Color emissionColor0;
	private Color emissionColor1;
	private Renderer thisRenderer;
	private Vector3 position0;
	private Vector3 position1;
	private float positionOffset = 0.2f;



	void Start()
	{
		// Both tagged objects must exist in the scene, because the lookups are used without a
		// check.
		videoLinks_OBJ   = GameObject.FindGameObjectWithTag("Video_Links_");
		videoLinks_      = videoLinks_OBJ.GetComponent<VideoLinks_>();

		InformationUI_OBJ = GameObject.FindGameObjectWithTag("Information_UI_");
		informationUI     = InformationUI_OBJ.GetComponent<InformationUI>();

		this.gameObject.AddComponent<AudioSource>();
		thisAudioSource       = this.gameObject.GetComponent<AudioSource>();
		thisAudioSource.playOnAwake = false;
		thisAudioSource.loop        = false;

		emissionColor0 = new Color(emission0, emission0, emission0, 1f);
		emissionColor1 = new Color(emission1, emission1, emission1, 1f);

		thisRenderer = this.gameObject.GetComponent<Renderer>();

		thisName = this.gameObject.name;
		position0 = this.gameObject.transform.position;

		// The nudge is 0.2 units on one axis. video01 and video04 move toward -x, video02 and
		// video03 toward +x, and video05 and video06 toward -z.
		if (thisName == "video01")
		{
			chosenURL = "https://www.youtube.com/watch?v=h_OIx0vXE34";
			position1 = new Vector3(position0.x - positionOffset, position0.y, position0.z);
		}
		else if (thisName == "video02")
		{
			chosenURL = "https://www.youtube.com/watch?v=PDWSINZATrg";
			position1 = new Vector3(position0.x + positionOffset, position0.y, position0.z);
		}
		else if (thisName == "video03")
		{
			chosenURL = "https://www.youtube.com/watch?v=2aOFE-Mn5hQ";
			position1 = new Vector3(position0.x + positionOffset, position0.y, position0.z);
		}
		else if (thisName == "video04")
		{
			chosenURL = "https://www.youtube.com/watch?v=QrtdHHYcfF0";
			position1 = new Vector3(position0.x - positionOffset, position0.y, position0.z);
		}
		else if (thisName == "video05")
		{
			chosenURL = "https://www.youtube.com/watch?v=Y4_oGlDP5AA";
			position1 = new Vector3(position0.x, position0.y, position0.z - positionOffset);
		}
		else if (thisName == "video06")
		{
			chosenURL = "https://www.youtube.com/watch?v=gYUx0z6rPVU";
			position1 = new Vector3(position0.x, position0.y, position0.z - positionOffset);
		}
	}



	void OnMouseEnter()
	{
		thisRenderer.material.SetColor("_EmissionColor", emissionColor1);

		// Each caption is three lines joined by newlines: the title, a line holding one space, and
		// a second line that starts with a space.
		if (thisName == "video01")
		{
			informationUI.infoText = "murmeltier mit amboss" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "video02")
		{
			informationUI.infoText = "duck spitting fire" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "video03")
		{
			informationUI.infoText = "watch this beautiful animation 001" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "video04")
		{
			informationUI.infoText = "watch this beautiful animation 025" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "video05")
		{
			informationUI.infoText = "man and escalator" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "video06")
		{
			informationUI.infoText = "spiraling" + "\n" + " " + "\n" + " 2016";
		}

		// Setting this flag lets the i key in InformationUI open the panel with the caption just
		// written.
		informationUI.infoAvailable = true;
	}



	void OnMouseExit()
	{
		thisRenderer.material.SetColor("_EmissionColor", emissionColor0);

		// Clearing the flag and closing the panel keeps the caption from staying on screen after
		// the pointer leaves.
		informationUI.infoAvailable = false;
		informationUI.InformationUI_Close();
	}



	void OnMouseDown()
	{
		this.gameObject.transform.position = position1;
	}



	void OnMouseUp()
	{
		// A release while any thumbnail's sequence is pending does nothing. The lock is freed near
		// the end of OnMouseUp_.
		if (videoLinks_.mouseUpRunning == false)
		{
			videoLinks_.mouseUpRunning = true;
			StartCoroutine(OnMouseUp_());
		}
	}



	IEnumerator OnMouseUp_()
	{
		thisAudioSource.Stop();
		thisAudioSource.clip = clickSFX;
		thisAudioSource.Play();

		// The thumbnail pops back at once while the click sound keeps playing.
		this.gameObject.transform.position = position0;
		float waitTime = clickSFX.length / 2f;
		yield return new WaitForSeconds(waitTime);

		// The lock is freed before the link opens, so the next click is accepted as soon as the
		// wait ends.
		videoLinks_.mouseUpRunning = false;

		// video06 plays the click but opens no link.
		if (thisName != "video06")
		{
			Application.OpenURL(chosenURL);
		}
	}
}
