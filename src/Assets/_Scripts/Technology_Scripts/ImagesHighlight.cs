/*
 * Image that glows while the pointer is over it and publishes a caption to InformationUI, chosen
 * by the object's name. Leaving dims the image, withdraws the caption and closes the panel. The
 * panel object must carry the Information_UI_ tag, because Start looks it up by tag and uses the
 * result without a check.
 */
using UnityEngine;



public class ImagesHighlight : MonoBehaviour {



	private Color color0;
	private Color color1;
	private float colorEmission = 1f;
	private Renderer thisRenderer;
	private string thisName;
	private InformationUI informationUI;
	private GameObject InformationUI_OBJ;



	void Start()
	{
		thisName           = this.gameObject.name;
		InformationUI_OBJ  = GameObject.FindGameObjectWithTag("Information_UI_");
		informationUI      = InformationUI_OBJ.GetComponent<InformationUI>();
		// The resting glow is 0.2 grey and the hover glow is colorEmission, 1 by default, on all
		// three channels.
		color0        = new Color(0.2f, 0.2f, 0.2f, 1f);
		color1        = new Color(colorEmission, colorEmission, colorEmission, 1f);
		thisRenderer  = this.gameObject.GetComponent<Renderer>();
	}



	void OnMouseOver()
	{
		// OnMouseOver runs every frame while the image is hovered, so the glow and caption are
		// rewritten each frame rather than once.
		thisRenderer.material.SetColor("_EmissionColor", color1);

		// Each caption is the lowercase title, then a line with one space, then a second line led
		// by a space, joined by newlines. A name not listed keeps the previous caption.
		if (thisName == "WeltuntergangInBlau")
		{
			informationUI.infoText = "weltuntergang in blau" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "DownloadBreze")
		{
			informationUI.infoText = "download breze" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "FancyDrawings_1_01")
		{
			informationUI.infoText = "fancy drawings 1 01" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "FancyDrawings_1_05")
		{
			informationUI.infoText = "fancy drawings 1 05" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "FancyDrawings_1_10")
		{
			informationUI.infoText = "fancy drawings 1 10" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "FancyDrawings_1_11")
		{
			informationUI.infoText = "fancy drawings 1 11" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "CyberDuck")
		{
			informationUI.infoText = "cyberduck" + "\n" + " " + "\n" + " 2015";
		}
		else if (thisName == "RueRose")
		{
			informationUI.infoText = "rue rose" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "Connectors")
		{
			informationUI.infoText = "connectors" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "Wiese")
		{
			informationUI.infoText = "wiese" + "\n" + " " + "\n" + " 2013";
		}
		else if (thisName == "SeeThisBeautifulImage012")
		{
			informationUI.infoText = "see, this beautiful image 012" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "SeeThisBeautifulImage003")
		{
			informationUI.infoText = "see, this beautiful image 003" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "Raustauchen")
		{
			informationUI.infoText = "raustauchen" + "\n" + " " + "\n" + " 2016";
		}
		else if (thisName == "PostapocalypticClown")
		{
			informationUI.infoText = "postapocalyptic clown" + "\n" + " " + "\n" + " 2015";
		}
		else if (thisName == "BuildHardBeta")
		{
			informationUI.infoText = "build hard beta 0.1" + "\n" + " " + "\n" + " 2014";
		}
		else if (thisName == "Lasersquirrel")
		{
			informationUI.infoText = "lasersquirrel" + "\n" + " " + "\n" + " 2014";
		}
		else if (thisName == "Nullreihe05")
		{
			informationUI.infoText = "nullreihe 05" + "\n" + " " + "\n" + " 2012";
		}
		else if (thisName == "PinkBunny")
		{
			informationUI.infoText = "pink bunny" + "\n" + " " + "\n" + " 2012";
		}
		else if (thisName == "gertraud")
		{
			informationUI.infoText = "gertraud" + "\n" + " " + "\n" + " 2013";
		}

		// Marking information as available is what lets the i key in InformationUI open the panel.
		informationUI.infoAvailable = true;
	}



	void OnMouseExit()
	{
		// Closing here, not just clearing the flag, hides a panel the user opened while hovering.
		thisRenderer.material.SetColor("_EmissionColor", color0);
		informationUI.infoAvailable = false;
		informationUI.InformationUI_Close();
	}
}
