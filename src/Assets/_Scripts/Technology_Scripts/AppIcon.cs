/*
 * Clickable app icon. Hovering makes it glow and posts a caption to InformationUI, pressing lowers
 * it, and releasing opens a store page chosen by the icon's name and by the platform that
 * ChooseAppsPlatform stored in PlayerPrefs. Each release goes through a lock on the shared
 * AppIcons object. OnMouseUp takes the lock, and OnMouseUp_ waits a frame and picks the link. Then
 * either OnMouseUp_Selected frees the lock after half the click sound, or the branch with no link
 * plays an error sound and frees it at once. While the lock is held, press and release on every
 * icon do nothing.
 */
using UnityEngine;
using System.Collections;



public class AppIcon : MonoBehaviour {



	public AppIcons appIcons;
	public GameObject appIconsOBJ;

	private Vector3 startPosition;
	private Vector3 downPosition;
	private string thisName;
	private Renderer thisRenderer;
	private AudioSource thisAudioSource;
	private InformationUI informationUI;
	private GameObject InformationUI_OBJ;
	public AudioClip errorSFX;
	public AudioClip clickSFX;

	private Color startEmission = new Color(0.5f, 0.5f, 0.5f, 1f);
	private Color highlightEmission = new Color(1f, 1f, 1f, 1f);
	private float positionOffset = 0.1f;



	void Start()
	{
		// The inspector values of appIconsOBJ and appIcons are replaced here by the object tagged
		// App_Icons_, which must exist.
		appIconsOBJ      = GameObject.FindGameObjectWithTag("App_Icons_");
		appIcons         = appIconsOBJ.GetComponent<AppIcons>();

		InformationUI_OBJ = GameObject.FindGameObjectWithTag("Information_UI_");
		informationUI     = InformationUI_OBJ.GetComponent<InformationUI>();

		thisRenderer = this.gameObject.GetComponent<Renderer>();
		thisName = this.gameObject.name;

		startPosition = this.gameObject.transform.position;
		// The pressed position is 0.1 units lower on y than the position at Start.
		downPosition  = new Vector3(startPosition.x, startPosition.y - positionOffset, startPosition.z);

		// The first icon name tested rests at 0.001 grey instead of 0.5, so it stays almost unlit
		// until hovered.
		if (thisName == "RalbemexApps")
		{
			startEmission = new Color(0.001f, 0.001f, 0.001f, 1f);
		}

		this.gameObject.AddComponent<AudioSource>();
		thisAudioSource       = this.gameObject.GetComponent<AudioSource>();
		thisAudioSource.playOnAwake = false;
		thisAudioSource.loop        = false;
	}



	void OnMouseOver()
	{
		// OnMouseOver is called every frame while the pointer stays over the icon, so the glow and
		// caption are rewritten each frame.
		thisRenderer.material.SetColor("_EmissionColor", highlightEmission);

		// Captions use the same three-line layout as the video and image captions. The last name
		// in the chain gets a fixed text saying no information is available.
		if (thisName == "RalbemexApps")
		{
			informationUI.infoText = "all ralbemex apps";
		}
		else if (thisName == "gameIcon_OhNo")
		{
			informationUI.infoText = "oh-no" + "\n" + " " + "\n" + " 2015";
		}
		else if (thisName == "gameIcon_TimeWastingMachine")
		{
			informationUI.infoText = "time wasting machine" + "\n" + " " + "\n" + " 2015";
		}
		else if (thisName == "gameIcon_SpinAMelon")
		{
			informationUI.infoText = "spin a melon" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_OneLife")
		{
			informationUI.infoText = "one life" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_Pushle")
		{
			informationUI.infoText = "pushle" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_Hardbroken")
		{
			informationUI.infoText = "hardbroken" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_ThrowDaPhone")
		{
			informationUI.infoText = "throw da phone" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_OneLifePlus")
		{
			informationUI.infoText = "one life plus" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_OneFlight")
		{
			informationUI.infoText = "one flight" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_SqueakyToys")
		{
			informationUI.infoText = "squeaky toys" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "gameIcon_Bananarium")
		{
			informationUI.infoText = "no information available";
		}

		// infoAvailable is set for every name, including names not in the chain, whose caption is
		// whatever was last written.
		informationUI.infoAvailable = true;
	}



	void OnMouseExit()
	{
		thisRenderer.material.SetColor("_EmissionColor", startEmission);

		// Leaving hides the panel and stops the i key from reopening it.
		informationUI.infoAvailable = false;
		informationUI.InformationUI_Close();
	}



	void OnMouseDown()
	{
		// The icon lowers only when no release sequence is pending, which matches the check in
		// OnMouseUp.
		if (appIcons.mouseUpRunning == false)
		{
			this.gameObject.transform.position = downPosition;
		}
	}



	void OnMouseUp()
	{
		if (appIcons.mouseUpRunning == false)
		{
			appIcons.mouseUpRunning = true;
			StartCoroutine(OnMouseUp_());
		}
	}



	IEnumerator OnMouseUp_()
	{
		// Waiting one frame keeps the icon visibly pressed for at least that frame before it
		// rises.
		yield return null;
		this.gameObject.transform.position = startPosition;

		string chosenURL = string.Empty;

		// Only ChooseAppsPlatform writes this key. It sets IOS at its Start and flips between IOS
		// and ANDROID. With any other value, no branch runs.
		if (PlayerPrefs.GetString("GamesPlatformChosen") == "IOS")
		{
			if (thisName == "RalbemexApps")
			{
				chosenURL = "https://itunes.apple.com/us/developer/example-developer/id943994670";
				// Each matching branch starts the click-and-open sequence with its own link, and
				// the lock stays held until that sequence ends.
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OhNo")
			{
				chosenURL = "https://itunes.apple.com/app/oh-no/id943994671";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_TimeWastingMachine")
			{
				chosenURL = "https://itunes.apple.com/app/time-wasting-machine/id972466378";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_SpinAMelon")
			{
				chosenURL = "https://itunes.apple.com/app/spin-a-melon/id1098439453";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OneLife")
			{
				chosenURL = "https://itunes.apple.com/app/one-life/id1033007854";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_Pushle")
			{
				chosenURL = "https://itunes.apple.com/app/pushle/id1013617378";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_Hardbroken")
			{
				chosenURL = "https://itunes.apple.com/app/hardbroken/id1037353659";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_ThrowDaPhone")
			{
				chosenURL = "https://itunes.apple.com/app/throw-da-phone/id1039592315";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OneLifePlus")
			{
				chosenURL = "https://itunes.apple.com/app/one-life-plus/id1033008414";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OneFlight")
			{
				chosenURL = "https://itunes.apple.com/app/one-flight/id1047858038";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_SqueakyToys")
			{
				chosenURL = "https://itunes.apple.com/app/squeaky-toys/id1042280182";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_Bananarium")
			{
				// This icon has no link on either platform, so it plays the error sound and frees
				// the lock at once instead of waiting.
				PlaySFX(errorSFX);
				appIcons.mouseUpRunning = false;
			}
		}
		else if (PlayerPrefs.GetString("GamesPlatformChosen") == "ANDROID")
		{
			// The Android branch maps the same names to Android store pages.
			if (thisName == "RalbemexApps")
			{
				chosenURL = "https://play.google.com/store/apps/developer?id=Example+Developer";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			if (thisName == "gameIcon_OhNo")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.oh-no";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_TimeWastingMachine")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.timewastingmachine";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_SpinAMelon")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.spinamelon";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OneLife")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.onelife";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_Pushle")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.jalvovex.pushle";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_Hardbroken")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.hardbroken";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_ThrowDaPhone")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.throwdaphone";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OneLifePlus")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.onelifeplus";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_OneFlight")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.oneflight";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_SqueakyToys")
			{
				chosenURL = "https://play.google.com/store/apps/details?id=com.ralbemex.squeakytoys";
				StartCoroutine(OnMouseUp_Selected(chosenURL));
			}
			else if (thisName == "gameIcon_Bananarium")
			{
				PlaySFX(errorSFX);
				appIcons.mouseUpRunning = false;
			}
		}
	}



	/// <summary>
	/// Frees the lock just before the page opens. A 0.5 s click clip gives a 0.25 s wait.
	/// </summary>
	IEnumerator OnMouseUp_Selected(string chosenURL)
	{
		PlaySFX(clickSFX);
		float waitTime = clickSFX.length / 2f;
		yield return new WaitForSeconds(waitTime);

		appIcons.mouseUpRunning = false;
		Application.OpenURL(chosenURL);
	}



	void PlaySFX(AudioClip chosenClip)
	{
		// The click and error clips share the one AudioSource added in Start.
		thisAudioSource.Stop();
		thisAudioSource.clip = chosenClip;
		thisAudioSource.Play();
	}
}
