/*
 * Tests the criminal car scripts: spawning ahead of the player, shooting while the player stays in
 * range, swerving around a vehicle, being removed by a road block, and the life bar with a single
 * explosion. Each test builds its scene with the GameTest helpers and advances frames with
 * Engine.Step and Engine.Run. The stub has no physics, so Touch delivers every trigger message by
 * hand.
 */
using UnityEngine;
using Xunit;

public class CriminalTests : GameTest
{
	[Fact]
	public void CriminalAppearsAheadAndShootsWhileThePlayerIsInRange()
	{
		GameObject player = Level();
		// Bullets that touch this child of the player are expected to count as hits on it, as the
		// life assertion below checks.
		GameObject hitZone = Child(player, "BulletDetectorPlayer", typeof(Collider), typeof(BulletDetectorPlayer));
		GameObject criminal = Prefab("CriminalCar", typeof(Collider), typeof(CriminalVehicle));
		GameObject bullet = Prefab("Shot", typeof(Collider), typeof(BulletCriminal));
		bullet.tag = "BulletCriminal";
		GameObject gun = Gun("CriminalGun", bullet);
		// Parenting the gun, made in the scene, under the prefab makes it part of the prefab,
		// since live looks at the root. It is then no longer found by name and is copied with
		// every spawned criminal.
		gun.transform.parent = criminal.transform;
		CriminalShooter01 shooter = Child(criminal, "Shooter", typeof(Animation), typeof(AudioSource), typeof(CriminalShooter01)).GetComponent<CriminalShooter01>();
		shooter.idle = new AnimationClip { name = "idle" };
		shooter.shoot = new AnimationClip { name = "shoot" };
		// This field and the detector's criminalShooter below point inside the prefab's hierarchy,
		// so Instantiate redirects them to the matching parts of each copy.
		shooter.bulletEmitterCriminal = gun;
		Child(criminal, "PlayerDetector", typeof(Collider), typeof(PlayerDetectorCriminal)).GetComponent<PlayerDetectorCriminal>().criminalShooter = shooter.gameObject;
		Make("CriminalEmitter", typeof(CriminalEmitter)).GetComponent<CriminalEmitter>().criminal01 = criminal;
		Engine.Run(2.1f);
		// The emitter's copy is looked up as Criminal, not CriminalCar(Clone), so the test relies
		// on the game renaming it.
		Assert.InRange(GameObject.Find("Criminal").transform.position.z, 30f, 33f);
		player.transform.position = new Vector3(0, 0, 20);
		Engine.Step(0.02f);
		// With the player at z 20, the criminal is expected at 36 one frame later, which is 16
		// ahead.
		Assert.Equal(36f, GameObject.Find("Criminal").transform.position.z);

		GameObject range = GameObject.Find("PlayerDetector");
		// 60 frames of 0.02 s keep the player in range for 1.2 s of game time, long enough for the
		// shooter to start its shoot animation and fire.
		for (int frame = 0; frame < 60; frame++)
		{
			Touch(range, player, "OnTriggerStay");
			Engine.Step(0.02f);
		}
		Assert.True(GameObject.Find("Shooter").GetComponent<Animation>().IsPlaying("shoot"));
		GameObject shot = GameObject.Find("BulletCriminal");
		float z = shot.transform.position.z;
		Engine.Step(0.02f);
		// The shot is expected to travel toward lower z, back toward the player.
		Assert.True(shot.transform.position.z < z);
		Touch(hitZone, shot);
		Assert.Equal(9, player.GetComponent<PlayerCar>().life);

		Touch(range, player, "OnTriggerExit");
		Assert.False(GameObject.Find("Shooter").GetComponent<AudioSource>().isPlaying);
		// 1.1 s after the player leaves range, no criminal bullet is expected to remain.
		Engine.Run(1.1f);
		Assert.Null(GameObject.Find("BulletCriminal"));
	}

	[Fact]
	public void CriminalSwervesAroundACarAheadAndARoadBlockRemovesIt()
	{
		GameObject player = Tagged("Player", "Player", typeof(Collider));
		Make("AccelerationScore");
		GameObject criminal = Make("CriminalCar", typeof(Collider), typeof(CriminalVehicle));
		// The car placed below shares this x and sits 10 units further along z.
		criminal.transform.position = new Vector3(-0.39f, 0, 20);
		GameObject body = Child(criminal, "Body");
		GameObject detector = Child(criminal, "Detector", typeof(Collider), typeof(VehicleDetectorCriminal));
		detector.GetComponent<VehicleDetectorCriminal>().CriminalCarHolder = body;
		GameObject crash = Child(criminal, "Crash", typeof(Collider), typeof(CrashDetectorCriminal));
		Engine.Step(0.02f);
		GameObject car = Tagged("Car", "Vehicle", typeof(Collider));
		car.transform.position = new Vector3(-0.39f, 0, 30);

		Touch(detector, car, "OnTriggerStay");
		Engine.Step(0.02f);
		// Steering away shows as a yaw of 355, which eulerAngles reports for a turn of -5 degrees
		// because it keeps angles between 0 and 360.
		Assert.Equal(355f, body.transform.eulerAngles.y, 2);
		Engine.Run(0.5f);
		// Half a second later the criminal has moved to a lower x and its body faces forward
		// again.
		Assert.InRange(criminal.transform.position.x, -1f, -0.91f);
		Assert.Equal(0f, body.transform.eulerAngles.y, 2);

		float x = criminal.transform.position.x;
		Touch(crash, player, "OnTriggerStay");
		Assert.True(criminal.transform.position.x > x);
		// The removal is checked only after a step, because Destroy takes effect at the end of the
		// frame.
		Touch(crash, Tagged("Block", "RoadBlock", typeof(Collider)), "OnTriggerStay");
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("Criminal"));
	}

	[Fact]
	public void HitsShrinkTheLifeBarAndTheCriminalExplodesOnce()
	{
		// GameTest restores static fields before each test, so this count starts fresh here.
		Controller.criminal = 2;
		Level();
		GameObject criminal = Make("CriminalCar", typeof(Collider), typeof(CriminalVehicle));
		criminal.transform.position = new Vector3(0, 0, 20);
		criminal.GetComponent<CriminalVehicle>().explosionSmall = Prefab("Small");
		criminal.GetComponent<CriminalVehicle>().explosionLarge = Prefab("Large");
		GameObject bar = Child(Child(criminal, "Life"), "LifeBar", typeof(CriminalLifeFill));
		bar.transform.localScale = new Vector3(32, 1, 1);
		GameObject detector = Child(criminal, "Detector", typeof(Collider), typeof(BulletDetectorEnemy));
		detector.GetComponent<BulletDetectorEnemy>().criminalLife = bar;
		Engine.Run(1.1f);

		for (int hit = 0; hit < 9; hit++)
		{
			Touch(detector, Tagged("Bullet", "Bullet", typeof(Collider)));
		}
		// 32 shrinking to 3.2 after nine hits fits a loss of 3.2, a tenth of the starting width,
		// per hit.
		Assert.Equal(3.2f, bar.transform.localScale.x, 3);
		Assert.Equal(2, GamePlayController.criminal);
		for (int hit = 0; hit < 3; hit++)
		{
			Touch(detector, Tagged("Bullet", "Bullet", typeof(Collider)));
		}
		// Three more hits lower the count by exactly one, so the criminal is counted, and
		// explodes, only once.
		Assert.Equal(1, GamePlayController.criminal);
		Assert.True(bar.transform.localScale.x <= 1);
		Assert.NotNull(GameObject.Find("Large(Clone)"));
		Assert.Equal(0f, criminal.GetComponent<CriminalVehicle>().speed);
	}
}
