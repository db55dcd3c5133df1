/*
 * Covers the main-menu and shop buttons: buying a car from saved money, toggling music, quitting
 * and opening the store. Money is seeded through PlayerPrefs before Controller starts so that the
 * shop reads it on its first step. Presses go through ClickOn on placed GUITexture elements.
 * Effects with no scene object, such as quitting or opening a page, are checked in captured
 * Output.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void CarShopBuysWithSavedMoneyOnlyWhenItCovers()
	{
		PlayerPrefs.SetInt("TotalMoney", 7000);
		Make("Controller", typeof(Controller));
		GameObject notEnough = Prefab("NotEnough");
		GameObject buy = Element("ButtonBuy", 0.5f, 0.1f, typeof(GUITexture), typeof(AudioSource), typeof(ButtonBuy));
		buy.GetComponent<ButtonBuy>().NotEnough = notEnough;
		Make("Bars", typeof(TopSpeedStatus), typeof(ArmorStatus), typeof(CarStatus));
		Controller.player = 3;
		Engine.Step(0.02f);
		Assert.Equal(7000, Controller.totalMoney);
		// The three status bars for car 3 are read back from the drawn GUI boxes as widths 156,
		// 198 and 220 after rounding.
		Assert.Equal(new[] { 156, 198, 220 }, GUI.boxes.ConvertAll(box => (int)System.Math.Round(box.width)));

		// 7000 does not cover car 3, so the NotEnough prompt appears and neither the item nor the
		// money changes.
		ClickOn(buy);
		Assert.NotNull(GameObject.Find("NotEnough(Clone)"));
		Assert.Equal(0, Controller.item03);
		Assert.Equal(7000, Controller.totalMoney);

		Controller.player = 2;
		// Car 2 takes 5000, so money falls from 7000 to 2000, and both the item flag and the new
		// balance are saved to PlayerPrefs.
		ClickOn(buy);
		Assert.Equal(1, Controller.item02);
		Assert.Equal(2000, Controller.totalMoney);
		Assert.Equal(1, PlayerPrefs.GetInt("item02"));
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalMoney"));
		Assert.True(buy.GetComponent<AudioSource>().isPlaying);

		Engine.Step(0.02f);
		// After the purchase the button sits at x = 2, outside the 0 to 1 viewport range, so a tap
		// near its old place no longer hits it.
		Assert.Equal(2f, buy.transform.position.x);
		Assert.False(buy.GetComponent<GUITexture>().HitTest(new Vector3(0.89f * Screen.width, 0.1f * Screen.height, 0)));
	}

	[Fact]
	public void SoundButtonTurnsMusicOffAndOnWithItsIcon()
	{
		AudioSource music = Make("MusicPlayer", typeof(AudioSource), typeof(MusicPlayer)).GetComponent<AudioSource>();
		GameObject sound = Element("ButtonSound", 0.1f, 0.9f, typeof(GUITexture), typeof(ButtonSound));
		GameObject icon = Make("ButtonSoundNo", typeof(GUITexture), typeof(ButtonSoundNo));
		Engine.Step(0.02f);
		Assert.True(music.isPlaying);
		Assert.False(icon.GetComponent<GUITexture>().enabled);
		ClickOn(sound);
		Assert.Equal(0, Controller.sound);
		Assert.False(music.isPlaying);
		Assert.True(icon.GetComponent<GUITexture>().enabled);

		// A music player created while sound is off stays silent. Turning sound back on restarts
		// the first player and hides the icon.
		AudioSource startedWhileOff = Make("MusicPlayer", typeof(AudioSource), typeof(MusicPlayer)).GetComponent<AudioSource>();
		Engine.Step(0.02f);
		Assert.False(startedWhileOff.isPlaying);
		ClickOn(sound);
		Assert.Equal(1, Controller.sound);
		Assert.True(music.isPlaying);
		Assert.False(icon.GetComponent<GUITexture>().enabled);
	}

	[Fact]
	public void ExitQuitsOnlyWhileNoPurchaseIsUp()
	{
		GameObject exit = Element("ButtonExit", 0.5f, 0.5f, typeof(GUITexture), typeof(ButtonExit));
		GameObject iap = Make("iap");
		Engine.Step(0.02f);
		// Exit does nothing while an object named iap exists, and it quits once that object is
		// destroyed.
		Assert.DoesNotContain("Quit", Output(() => ClickOn(exit)));
		Object.Destroy(iap);
		Engine.Step(0.02f);
		Assert.Contains("Application.Quit", Output(() => ClickOn(exit)));
	}

	[Fact]
	public void MoreGamesOpensTheStorePage()
	{
		Make("MoreGames", typeof(AudioSource), typeof(ButtonMoreGames));
		Engine.Step(0.02f);
		string written = Output(() =>
		{
			// The click is given in screen pixels with y measured from the bottom, so
			// Screen.height - 300 is 300 pixels below the top.
			Engine.Click(new Vector3(400, Screen.height - 300, 0));
			Engine.Step(0.02f);
		});
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/developer?id=", written);
	}
}
