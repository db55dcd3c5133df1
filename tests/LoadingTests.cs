/*
 * Checks the loading screen: with default Controller values it shows level 1, 90 s and 2
 * criminals, then loads Level01 and is gone by 1.7 s. A level of 11 loads nothing and leaves the
 * time text at the value set beforehand.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
	[Fact]
	public void LoadingScreenShowsLevelTimeAndCriminalsThenLoadsTheLevel()
	{
		Object.Instantiate(LoadingScreen());
		Engine.Run(0.1f);
		Assert.Equal("1", Text("LevelShow(Clone)"));
		Assert.Equal("90 s", Text("TimeShow(Clone)"));
		Assert.Equal("2", Text("CriminalsShow(Clone)"));
		Engine.Run(1.6f);
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.Null(GameObject.Find("LevelShow(Clone)"));
	}

	[Fact]
	public void LevelOutsideOneToTenLoadsNothingAndKeepsTheOldTime()
	{
		Controller.level = 11;
		Controller.time = 7;
		Object.Instantiate(LoadingScreen());
		Engine.Run(2);
		Assert.Equal(string.Empty, Application.loadedLevelName);
		Assert.Equal("7 s", Text("TimeShow(Clone)"));
	}
}
