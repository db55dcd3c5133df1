/*
 * Tests the end-of-level score table and its buttons. The table prefab is assembled from child
 * GUIText rows and is instantiated only after the Controller fields are set, because the rows read
 * them when they start. Results are checked as text, saved money through PlayerPrefs, and scene
 * changes through Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class ScoreTableTests : GameTest
{
	[Fact]
	public void ScoreTableShowsResultsSavesMoneyAndLeadsToTheNextLevel()
	{
		Controller.score = 500;
		Controller.lives = 2;
		Controller.totalMoney = 1000;
		Controller.maxSpeed = 63.4f;
		Controller.minScore = 800;
		Controller.level = 2;
		GameObject table = Prefab("Table");
		Child(table, "Score", typeof(GUIText), typeof(ScoreTableScore));
		Child(table, "Total", typeof(GUIText), typeof(ScoreTableTotalScore));
		Child(table, "MaxSpeed", typeof(GUIText), typeof(ScoreTableMaxSpeed));
		Child(table, "Lives", typeof(GUIText), typeof(ScoreTableLives));
		Child(table, "Money", typeof(GUIText), typeof(ScoreTableTotalMoney));
		Child(table, "YouNeed", typeof(GUIText), typeof(ScoreTableLevelFailedYouNeed));
		GameObject next = Element("Next", 0.5f, 0.2f, typeof(GUITexture), typeof(AudioSource), typeof(ScoreTableButtonNextLevel));
		next.transform.parent = table.transform;
		next.GetComponent<ScoreTableButtonNextLevel>().ShowAds = Prefab("Ads");
		next.GetComponent<ScoreTableButtonNextLevel>().BackGroundLoading = LoadingScreen();
		Object.Instantiate(table);
		Engine.Step(0.02f);
		// From score 500, 2 lives, money 1000, speed 63.4 and minScore 800, the rows read: total
		// 500, speed 63, lives 2000, money 1500 (1000 plus the score of 500) and a needed score of
		// 800.
		Assert.Equal(new[] { "500", "500", "63", "2000", "1500", "800" }, new[] { Text("Score"), Text("Total"), Text("MaxSpeed"), Text("Lives"), Text("Money"), Text("YouNeed") });
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalMoney"));

		// Next removes the table and shows the ads. The loading screen then loads Level02 for
		// level 2 within 1.7 s.
		ClickOn(GameObject.Find("Next"));
		Assert.Null(GameObject.Find("Table(Clone)"));
		Assert.NotNull(GameObject.Find("Ads(Clone)"));
		Engine.Run(1.7f);
		Assert.Equal("Level02", Application.loadedLevelName);
	}

	[Fact]
	public void HomeButtonReturnsToTheMenu()
	{
		GameObject home = Element("Home", 0.2f, 0.2f, typeof(GUITexture), typeof(AudioSource), typeof(ScoreTableButtonHome));
		Engine.Step(0.02f);
		ClickOn(home);
		Assert.Equal("MenuMain", Application.loadedLevelName);
	}

	[Fact]
	public void OkDialogHidesButtonsUntilClosed()
	{
		GameObject dialog = Make("Dialog", typeof(Info));
		GameObject ok = Element("Ok", 0.5f, 0.5f, typeof(GUITexture), typeof(AudioSource), typeof(Ok));
		ok.transform.parent = dialog.transform;
		Engine.Step(0.02f);
		Assert.False(Controller.showButtons);
		Assert.Equal("info", dialog.name);
		// Info renames its object to info and hides the buttons, and Ok brings them back and
		// removes the dialog.
		ClickOn(ok);
		Assert.True(Controller.showButtons);
		Assert.Null(GameObject.Find("info"));
	}

	[Fact]
	public void RankingSubmitsTheScoreAndShowsTheBest()
	{
		GameObject ranking = Element("Ranking", 0.5f, 0.5f, typeof(GUITexture), typeof(AudioSource), typeof(ScoreTableButtonRanking));
		Controller.score = 700;
		Engine.Step(0.02f);
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: best 700", Output(() => ClickOn(ranking)));
		// Submitting a lower score after 700 leaves the best at 700.
		Controller.score = 300;
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: best 700", Output(() => ClickOn(ranking)));
	}
}
