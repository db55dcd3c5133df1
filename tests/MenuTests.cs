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
		Controller.player = 3;
		Engine.Step(0.02f);
		Assert.Equal(7000, Controller.totalMoney);

		ClickOn(buy);
		Assert.NotNull(GameObject.Find("NotEnough(Clone)"));
		Assert.Equal(0, Controller.item03);
		Assert.Equal(7000, Controller.totalMoney);

		Controller.player = 2;
		ClickOn(buy);
		Assert.Equal(1, Controller.item02);
		Assert.Equal(2000, Controller.totalMoney);
		Assert.Equal(1, PlayerPrefs.GetInt("item02"));
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalMoney"));
		Assert.True(buy.GetComponent<AudioSource>().isPlaying);

		Engine.Step(0.02f);
		Assert.Equal(2f, buy.transform.position.x);
		Assert.False(buy.GetComponent<GUITexture>().HitTest(new Vector3(0.89f * Screen.width, 0.1f * Screen.height, 0)));
	}
}
