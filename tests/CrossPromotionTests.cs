/*
 * Tests the cross-promotion banner and icon scripts, whose downloads are answered by a
 * PromotionServer serving a folder of images and link texts. After serving a folder, a test runs
 * frames until the downloads finish, then taps the screen centre. It reads the console output
 * because OpenURL only writes a line.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using UnityEngine;
using Xunit;

// The promotion downloads go through the replacement server on loopback, as the http_proxy setting sends them.
public class CrossPromotionTests : GameTest, IDisposable
{
	PromotionServer server;

	void Serve(string folder)
	{
		server = new PromotionServer(folder, 0);
		// WWW makes a new HttpClient per request, and that client uses this default proxy, so
		// every download reaches the local server whatever host its URL names.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.port);
	}

	public void Dispose()
	{
		// Tests that never call Serve leave server null.
		server?.Dispose();
	}

	static void RunUntil(Func<bool> done)
	{
		// At most 500 frames with 10 ms of real sleep each, so a download that never finishes
		// fails the test after about 5 s.
		for (int frame = 0; frame < 500 && !done(); frame++)
		{
			Thread.Sleep(10);
			Engine.Step(0.02f);
		}
		Assert.True(done());
	}

	static void PressCentre()
	{
		// On the stub's 800 x 480 screen this is (400, 240); GUI.Button flips y to 480 - 240 =
		// 240, so the centre stays the centre.
		Engine.Click(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		Engine.Step(0.02f);
	}

	[Fact]
	public void BannerShowsServedImageAndOpensServedLink()
	{
		Serve(AppContext.BaseDirectory);
		GameObject banner = Prefab("Banner", typeof(CrossPromotion_DateCheck));
		GameObject frame = Prefab("Frame", typeof(AudioSource), typeof(GUI_Texture_Multiplescreens), typeof(Entry_CrossPromotion_Button_Frame));
		frame.transform.parent = banner.transform;
		Make("Promotion", typeof(Entry_CrossPromotion_Instantiate)).GetComponent<Entry_CrossPromotion_Instantiate>().entry_CrossPromotion_01 = banner;
		Engine.Run(1.1f);
		// Only the root copy gets (Clone) added to its name, so the frame inside the banner's copy
		// keeps the name Frame.
		Entry_CrossPromotion_Button_Frame shown = GameObject.Find("Frame").GetComponent<Entry_CrossPromotion_Button_Frame>();
		RunUntil(() => shown.w != null && shown.w.isDone);
		// The stub Texture2D reads this width from the downloaded PNG header.
		Assert.Equal(4, GameObject.Find("Frame").GetComponent<GUI_Texture_Multiplescreens>().style_1.normal.background.width);

		// The expected link is whatever the served text file holds, trimmed.
		string link = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, Path.GetFileName(shown.urltext))).Trim();
		Assert.Contains("Application.OpenURL " + link, Output(PressCentre));
		Assert.Null(GameObject.Find("Banner(Clone)"));
	}

	[Fact]
	public void TextThatIsNoWebLinkOpensNothing()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		for (int i = 1; i <= 3; i++)
		{
			File.Copy(Path.Combine(AppContext.BaseDirectory, "CrossPromotion_Icon_Image_01.png"), Path.Combine(folder, "CrossPromotion_Icon_Image_0" + i + ".png"));
			// Every served text holds a link that is not a web address.
			File.WriteAllText(Path.Combine(folder, "CrossPromotion_Text_0" + i + ".txt"), "market://details?id=game");
		}
		Serve(folder);
		GameObject icon = Make("Icon", typeof(AudioSource), typeof(GUI_Texture_Multiplescreens), typeof(Icon_CrossPromotion_Button));
		RunUntil(() => icon.GetComponent<Icon_CrossPromotion_Button>().w != null && icon.GetComponent<Icon_CrossPromotion_Button>().w.isDone);
		Assert.Equal(2, icon.GetComponent<GUI_Texture_Multiplescreens>().style_1.normal.background.width);

		Assert.DoesNotContain("OpenURL", Output(PressCentre));
		Assert.True(icon.GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(GameObject.Find("Icon"));
	}

	[Fact]
	public void TapBeforeTheDownloadsOpensNothingAndClosesOnlyTheBanner()
	{
		Serve(AppContext.BaseDirectory);
		// Tapping before anything has downloaded is expected to close the banner that holds the
		// frame and to leave the icon.
		Child(Make("Banner"), "Frame", typeof(AudioSource), typeof(GUI_Texture_Multiplescreens), typeof(Entry_CrossPromotion_Button_Frame));
		Make("Icon", typeof(AudioSource), typeof(GUI_Texture_Multiplescreens), typeof(Icon_CrossPromotion_Button));
		Assert.DoesNotContain("OpenURL", Output(PressCentre));
		Assert.Null(GameObject.Find("Banner"));
		Assert.NotNull(GameObject.Find("Icon"));
	}

	[Fact]
	public void DateCheckBeforeStartRemovesItsObject()
	{
		// A start year one ahead of now makes the banner remove itself within one frame.
		Make("Banner", typeof(CrossPromotion_DateCheck)).GetComponent<CrossPromotion_DateCheck>().startYear = DateTime.Now.Year + 1;
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("Banner"));
	}

	[Fact]
	public void EntryPromotionOutlivesLevelLoadsAndAllowsShowingAfter8s()
	{
		Make("CrossPromotion", typeof(Entry_CrossPromotion));
		Make("Menu");
		Engine.Run(1);
		Application.LoadLevel("Level01");
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("Menu"));
		Assert.NotNull(GameObject.Find("CrossPromotion"));
		Assert.False(Entry_CrossPromotion.canShow);
		// Game time adds up to 1 + 0.02 + 7.1 = 8.12 s, past the 8 s in the test name.
		Engine.Run(7.1f);
		Assert.True(Entry_CrossPromotion.canShow);
	}
}
