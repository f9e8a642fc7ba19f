// Each job of the gallery, driven as a visitor drives it, on a freshly built gallery; what the scripts print is read back.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so the console capture and Gallery.Build in the
/// constructor run again before every test.
/// </summary>
public class GalleryTests
{
	/// <summary>
	/// The buffer is never cleared, so every Run returns all the text printed since this test's
	/// constructor ran, not only what its own commands printed.
	/// </summary>
	StringWriter output = new StringWriter();

	public GalleryTests()
	{
		// Console output is redirected before the gallery is built, so the stubs' "Play" and
		// "OpenURL" lines from building onward land in the buffer.
		Console.SetOut(output);
		Gallery.Build();
	}

	/// <summary>
	/// The commands are handed to Gallery.Run one at a time and in order.
	/// </summary>
	string Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Gallery.Run(command);
		}
		return output.ToString();
	}

	static GameObject Get(string name)
	{
		return Gallery.objects[name];
	}

	static float Emission(string name)
	{
		// Only the red channel of the emission colour is compared; the tests treat it as the
		// brightness of that object's glow.
		return Get(name).GetComponent<Renderer>().material.GetColor("_EmissionColor").r;
	}

	static int Links(string printed)
	{
		// Counts the lines the stub Application.OpenURL prints, one per call. Because the text is
		// cumulative, this gives the number of links opened since the test began.
		return Regex.Matches(printed, "OpenURL").Count;
	}

	[Fact]
	public void Door_ClickWithinReachOpensItAndAClickAfterTheOpenClipClosesIt()
	{
		// The door rises to 4.275. A second click 0.5 s later leaves it up, and only a click after
		// a further 0.5 s plays closeDoor and brings it down to 0.
		Assert.Contains("Play openDoor", Run("door OnMouseDown", "wait 0.5"));
		Assert.Equal(4.275, Get("doorPanel").transform.position.y, 0.001);
		Run("door OnMouseDown", "wait 0.5");
		Assert.Equal(4.275, Get("doorPanel").transform.position.y, 0.001);
		// "Play closeDoor" can only come from this step, since the earlier text holds only
		// openDoor.
		Assert.Contains("Play closeDoor", Run("wait 0.5", "door OnMouseDown", "wait 0.5"));
		Assert.Equal(0f, Get("doorPanel").transform.position.y);
	}

	[Fact]
	public void Door_ClickOutOfReachLeavesItShut()
	{
		// The text is cumulative from the build, so this checks that no sound at all has played,
		// not only in this step.
		Assert.DoesNotContain("Play", Run("player 0 0 -5", "door OnMouseDown", "wait 1"));
		Assert.Equal(0f, Get("doorPanel").transform.position.y);
	}

	[Fact]
	public void Door_ClosesItselfOnceTheVisitorIsEightAwayNotWhileNear()
	{
		Run("door OnMouseDown", "wait 3");
		Assert.Equal(4.275, Get("doorPanel").transform.position.y, 0.001);
		// After 3 s with the visitor near, the door is still open. Moving the visitor to z = -8
		// closes it within 1.5 s.
		Run("player 0 0 -8", "wait 1.5");
		Assert.Equal(0f, Get("doorPanel").transform.position.y);
	}

	[Fact]
	public void Menu_EscapeClosesAndOpensItTheCloseButtonClosesItTheQuitButtonQuits()
	{
		RectTransform panel = Get("menuPanel").GetComponent<RectTransform>();
		// The menu starts open. The first Escape slides the panel below y = -1100 and deactivates
		// it, and the second brings it back above y = -20.
		Run("key Escape", "wait 2.5");
		Assert.False(Get("menuPanel").activeSelf);
		Assert.True(panel.anchoredPosition.y < -1100f);
		Run("key Escape", "wait 2.5");
		Assert.True(Get("menuPanel").activeSelf);
		Assert.True(panel.anchoredPosition.y > -20f);
		Run("UIMenu CloseMenu_PointerDown");
		// On pointer down, the button's red channel is expected to be exactly 118/255.
		Assert.Equal(118 / 255f, Get("closeButton").GetComponent<Image>().color.r);
		Run("UIMenu CloseMenu_PointerUp", "wait 2.5");
		Assert.False(Get("menuPanel").activeSelf);
		Run("UIMenu Quit_PointerDown");
		Assert.Equal(118 / 255f, Get("quitButton").GetComponent<Image>().color.r);
		Run("UIMenu Quit_PointerUp");
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void InformationPanel_IOverAHoveredItemShowsItsTextAndIAgainHidesIt()
	{
		Run("video01 OnMouseEnter", "key i");
		Assert.True(Get("infoPanel").activeSelf);
		// The panel text is the title, then a line holding one space, then the year.
		Assert.Equal("murmeltier mit amboss\n \n 2013", Get("infoPanel").GetComponent<Text>().text);
		Run("key i");
		Assert.False(Get("infoPanel").activeSelf);
	}

	[Fact]
	public void InformationPanel_EscapeHidesItAndIWithNothingHoveredShowsNone()
	{
		Run("video01 OnMouseEnter", "key i", "key Escape");
		Assert.False(Get("infoPanel").activeSelf);
		Run("video01 OnMouseExit", "key i");
		Assert.False(Get("infoPanel").activeSelf);
	}

	[Fact]
	public void Artworks_HoverLightsOneAndSetsItsTextLeavingDimsItAndHidesThePanel()
	{
		Run("CyberDuck OnMouseOver", "key i");
		Assert.Equal(1f, Emission("CyberDuck"));
		Assert.Equal("cyberduck\n \n 2015", Get("infoPanel").GetComponent<Text>().text);
		Run("CyberDuck OnMouseExit");
		// Leaving the artwork drops its glow from 1 to 0.2 and hides the panel.
		Assert.Equal(0.2f, Emission("CyberDuck"));
		Assert.False(Get("infoPanel").activeSelf);
	}

	[Fact]
	public void Videos_AClickOpensTheLinkOnlyAfterTheClick()
	{
		Run("video01 OnMouseDown");
		Assert.Equal(-0.2f, Get("video01").transform.position.x);
		// Pressing moves video01 to x = -0.2. Releasing opens nothing at once; 0.2 s later the
		// click sound plays and then the link, which is the last thing printed.
		Assert.Equal(0, Links(Run("video01 OnMouseUp")));
		Assert.EndsWith("Play click\nOpenURL https://www.youtube.com/watch?v=h_OIx0vXE34\n", Run("wait 0.2"));
		Assert.Equal(0f, Get("video01").transform.position.x);
	}

	[Fact]
	public void Videos_ASecondReleaseWhileOneRunsIsIgnoredAndVideo06OpensNone()
	{
		Assert.Equal(1, Links(Run("video01 OnMouseUp", "video02 OnMouseUp", "wait 0.5")));
		// The count is cumulative: 1 link after the first step and still 1 after video06, so the
		// video02 release and video06 together added none.
		Assert.Equal(1, Links(Run("video06 OnMouseUp", "wait 0.5")));
	}

	[Fact]
	public void AppIcons_AClickOpensTheAppStorePageOrAfterTheSwitchTheGooglePlayPage()
	{
		Assert.Contains("OpenURL https://itunes.apple.com/app/oh-no/id943994671", Run("gameIcon_OhNo OnMouseUp", "wait 0.5"));
		// After the platform switch, the same icon opens the store page for the other platform.
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.ralbemex.oh-no", Run("ChooseAppsPlatform OnMouseUp", "gameIcon_OhNo OnMouseUp", "wait 0.5"));
	}

	[Fact]
	public void AppIcons_BananariumPlaysTheErrorOpensNothingAndLetsTheNextClickThrough()
	{
		string printed = Run("gameIcon_Bananarium OnMouseUp", "gameIcon_OhNo OnMouseUp", "wait 0.5");
		Assert.Contains("Play error", printed);
		// One link in total, and it is the second icon's, so the error click opens nothing and
		// does not block the click that follows.
		Assert.Equal(1, Links(printed));
		Assert.Contains("OpenURL https://itunes.apple.com/app/oh-no/", printed);
	}

	[Fact]
	public void PlatformSwitch_AClickLightsAndroidASecondLightsIOSAgain()
	{
		Run("ChooseAppsPlatform OnMouseUp");
		// Each click swaps which sign glows at 1 and which drops to 0.001.
		Assert.Equal(1f, Emission("androidSign"));
		Assert.Equal(0.001f, Emission("iosSign"));
		Run("ChooseAppsPlatform OnMouseUp");
		Assert.Equal(0.001f, Emission("androidSign"));
		Assert.Equal(1f, Emission("iosSign"));
	}

	[Fact]
	public void WebsiteSign_AClickOpensTheWebsiteOnceTheClickHasEnded()
	{
		Assert.Equal(0, Links(Run("RalbemexWebsite OnMouseUp", "wait 0.1")));
		// 0.1 s after the release nothing is open; by 0.3 s the link has been printed last.
		Assert.EndsWith("OpenURL http://www.ralbemex.example\n", Run("wait 0.2"));
	}

	[Fact]
	public void SocialSigns_HoverMovesEachItsOwnWayAndAClickOpensItsChannel()
	{
		Run("SignTwitter OnMouseOver", "SignYoutube OnMouseOver");
		Assert.Equal(0.5f, Get("SignTwitter").transform.position.z);
		// Hovering moves the two signs opposite ways along z: +0.5 for one and -0.5 for the other.
		Assert.Equal(-0.5f, Get("SignYoutube").transform.position.z);
		Run("SignTwitter OnMouseExit");
		Assert.Equal(0f, Get("SignTwitter").transform.position.z);
		string printed = Run("SignTwitter OnMouseUp", "wait 0.2", "SignYoutube OnMouseUp", "wait 0.2");
		// The expected order is the first channel's link, then the second sign's click sound, then
		// its link.
		Assert.Contains("OpenURL https://twitter.com/Ralbemex\nPlay click\nOpenURL https://www.youtube.com/user/ralbemex", printed);
	}

	[Fact]
	public void PulsingSign_ItsEmissionRisesThenFalls()
	{
		Run("wait 1");
		float rising = Emission("PulsingSign");
		Run("wait 0.8");
		float top = Emission("PulsingSign");
		Run("wait 1.5");
		// The glow is sampled at 1 s and 1.8 s, and it must be above 0.2, rising and at most 3. By
		// 3.3 s it must have fallen below the second sample.
		Assert.True(rising > 0.2f && top > rising && top <= 3f);
		Assert.True(Emission("PulsingSign") < top);
	}

	[Fact]
	public void Lights_ALightDimsAsTheVisitorWalksAwayAndTheZonesChangeItsReach()
	{
		Light light = Get("light1").GetComponent<Light>();
		float near = light.intensity;
		Run("player 0 0 -5");
		// Moving the visitor to z = -5 lowers the light's intensity.
		Assert.True(light.intensity < near);
		Run("LightsRoom2_DistanceUp OnTriggerEnter");
		// The two trigger zones set distance1 to 100 on light1 and to 10 on light2.
		Assert.Equal(100f, Get("light1").GetComponent<LightDistance>().distance1);
		Run("LightsRoom2_DistanceDown OnTriggerEnter");
		Assert.Equal(10f, Get("light2").GetComponent<LightDistance>().distance1);
	}
}
