/*
 * Shows and hides an information panel whose text the hover scripts supply by writing infoText and
 * setting infoAvailable. Update polls the keyboard every frame, and opening copies infoText into
 * the Text component.
 */
using UnityEngine;
using UnityEngine.UI;



public class InformationUI : MonoBehaviour {



	private bool informationUIOpen = false;
	public Text  informationTextOBJ;
	public GameObject informationOBJ;
	[HideInInspector] public bool infoAvailable = false;
	[HideInInspector] public string infoText    = string.Empty;



	void Update()
	{
		// The i key toggles the panel only while something is hovered, but Escape closes it even
		// when nothing is.
		if (Input.GetKeyDown("i") && infoAvailable == true)
		{
			if (informationUIOpen == false)
			{
				InformationUI_Open();
			}
			else if (informationUIOpen == true)
			{
				InformationUI_Close();
			}
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			InformationUI_Close();
		}
	}



	public void InformationUI_Open()
	{
		informationTextOBJ.text = infoText;

		informationOBJ.SetActive(true);
		informationUIOpen = true;
	}



	public void InformationUI_Close()
	{
		informationTextOBJ.text = infoText;

		informationOBJ.SetActive(false);
		informationUIOpen = false;
	}
}
