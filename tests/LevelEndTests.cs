/*
 * Drives the end-of-level paths of a level built by Level(): the timer running out, the player
 * being shot down, reaching the finish line, and the skid sound. Tests set static Controller
 * fields before building because the level scripts read them when they start. ScoreTests, also
 * here, checks that bullet hits and fast overtakes add to the score and that top speed is
 * recorded.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests : GameTest
{
	[Fact]
	public void TimeUpCostsALifeAndAtNoLivesIsGameOver()
	{
		Controller.level = 1;
		Controller.time = 2;
		Level();
		// A run of 2.1 s takes the 2-second timer to zero, stops play and costs one life, which
		// leaves 2 lives. The restart screen appears before timesUp, which comes about a second
		// later.
		Engine.Run(2.1f);
		Assert.Equal(0, Controller.time);
		Assert.False(Controller.canPlay);
		Assert.Equal(2, Controller.lives);
		Assert.NotNull(GameObject.Find("restart(Clone)"));
		Engine.Run(1);
		Assert.NotNull(GameObject.Find("timesUp(Clone)"));

		Engine.Reset();
		// With no lives left, running out of time shows game over instead of restart and puts the
		// level and lives back to 1 and 3.
		Controller.level = 4;
		Controller.lives = 0;
		Controller.time = 1;
		Level();
		Engine.Run(2);
		Assert.NotNull(GameObject.Find("gameOver(Clone)"));
		Assert.Null(GameObject.Find("restart(Clone)"));
		Assert.Equal(1, Controller.level);
		Assert.Equal(3, Controller.lives);
	}

	[Fact]
	public void ShotOutEndsInCrashedOnce()
	{
		Controller.time = 90;
		GameObject player = Level();
		GameObject detector = Child(player, "BulletDetectorPlayer", typeof(Collider), typeof(BulletDetectorPlayer));
		Engine.Step(0.02f);
		// Twelve criminal-bullet hits land in one step, yet only one life is lost and one crashed
		// screen appears, so hits after the fatal one add nothing.
		for (int hit = 0; hit < 12; hit++)
		{
			Touch(detector, Tagged("BulletCriminal", "BulletCriminal", typeof(Collider)));
		}
		Engine.Run(1);
		Assert.Equal(2, Controller.lives);
		Assert.NotNull(GameObject.Find("crashed(Clone)"));
		// Each bullet is removed when it hits, so no object named BulletCriminal remains.
		Assert.Null(GameObject.Find("BulletCriminal"));
		Assert.False(Controller.canPlay);
	}

	[Fact]
	public void FinishAfterTimeUpThrowsNothingAndAddsNoTable()
	{
		Controller.level = 1;
		Controller.time = 1;
		GameObject player = Level();
		GameObject finish = Make("FinishLine", typeof(Collider), typeof(FinishLine));
		finish.GetComponent<FinishLine>().scoreTable = player.GetComponent<PlayerCar>().scoreTable;
		// After 1.1 s the 1-second timer has run out and the score table flag is set.
		Engine.Run(1.1f);
		Assert.True(GamePlayController.scoreTable);

		// Touching the finish after time is up must not advance the level or show levelComplete.
		Touch(finish, player);
		Engine.Run(1);
		Assert.Equal(1, Controller.level);
		Assert.Null(GameObject.Find("levelComplete(Clone)"));
	}

	[Fact]
	public void FinishLineCompletesTheLevelOnce()
	{
		Controller.level = 1;
		Controller.time = 90;
		GameObject player = Level();
		GameObject finish = Make("FinishLine", typeof(Collider), typeof(FinishLine));
		finish.GetComponent<FinishLine>().scoreTable = player.GetComponent<PlayerCar>().scoreTable;
		Engine.Step(0.02f);
		AudioSource siren = GameObject.Find("Siren").GetComponent<AudioSource>();
		Assert.True(siren.isPlaying);
		// Two touches in the same frame check that the level is completed once, so the level goes
		// from 1 to 2 and not to 3.
		Touch(finish, player);
		Touch(finish, player);
		Engine.Run(0.5f);
		Assert.Equal(2, Controller.level);
		Assert.False(Controller.canPlay);
		Assert.False(Controller.showButtons);
		Assert.NotNull(GameObject.Find("levelComplete(Clone)"));
		Assert.NotNull(GameObject.Find("nextLevel(Clone)"));
		// The siren stops between 0.5 and 1.1 s after the finish, and by 2.5 s the time reads 90
		// again.
		Engine.Run(0.6f);
		Assert.False(siren.isPlaying);
		Engine.Run(1.4f);
		Assert.Equal(90, Controller.time);
	}

	[Fact]
	public void SkidSoundsOnHardTiltAtSpeedOnly()
	{
		Controller.canPlay = true;
		GameObject player = Make("Player", typeof(Rigidbody), typeof(PlayerCar));
		player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 45);
		AudioSource skid = Make("Skid", typeof(AudioSource), typeof(SkidController)).GetComponent<AudioSource>();
		// At speed 45 the skid plays at a y tilt of 0.2 in either direction and stops at 0.05. At
		// speed 30 it stops even with a hard tilt, so both a tilt threshold and a speed threshold
		// lie between these values.
		Input.acceleration = new Vector3(0, 0.2f, 0);
		Engine.Step(0.02f);
		Assert.True(skid.isPlaying);
		Input.acceleration = new Vector3(0, 0.05f, 0);
		Engine.Step(0.02f);
		Assert.False(skid.isPlaying);
		Input.acceleration = new Vector3(0, -0.2f, 0);
		Engine.Step(0.02f);
		Assert.True(skid.isPlaying);
		player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 30);
		Engine.Step(0.02f);
		Assert.False(skid.isPlaying);
	}
}

public class ScoreTests : GameTest
{
	[Fact]
	public void ScoreRisesByHitsAndFastOvertakes()
	{
		GameObject player = Level();
		GameObject criminal = Make("Criminal", typeof(CriminalVehicle));
		criminal.transform.position = new Vector3(0, 0, 20);
		criminal.GetComponent<CriminalVehicle>().explosionSmall = Prefab("ExplosionSmall");
		GameObject detector = Child(criminal, "BulletDetectorEnemy", typeof(Collider), typeof(BulletDetectorEnemy));
		detector.GetComponent<BulletDetectorEnemy>().criminalLife = Make("CriminalLife");
		GameObject overtake = Make("ScoreDetector", typeof(Collider), typeof(ScoreDetector));
		Engine.Step(0.02f);

		// Two bullet hits give 20, so each hit is worth 10. The overtake at speed 60 then adds
		// 100, the one at 40 adds nothing, and the total reaches 120 with 60 kept as max speed.
		Touch(detector, Tagged("Bullet", "Bullet", typeof(Collider)));
		Touch(detector, Tagged("Bullet", "Bullet", typeof(Collider)));
		Assert.Equal(20, Controller.score);

		player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 60);
		Engine.Step(0.02f);
		Touch(overtake, player);
		player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 40);
		Engine.Step(0.02f);
		Touch(overtake, player);
		Assert.Equal(120, Controller.score);
		Assert.Equal(60f, Controller.maxSpeed);
	}
}
