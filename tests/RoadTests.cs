/*
 * Tests road building and traffic: sections spawned ahead and removed behind, the background city
 * following the player, traffic spawning by speed, cars slowing for what is ahead, flips and
 * bullet deaths, wheel torque, and pickups placed ahead. Each test builds bare objects with just
 * the colliders and scripts needed. It tags them as the scripts expect (Player, Vehicle,
 * RoadBlock, Bullet). It fires triggers directly with Touch instead of relying on physics.
 */
using System;
using UnityEngine;
using Xunit;

public class RoadTests : GameTest
{
	[Fact]
	public void PassedTriggerAddsSectionAheadAndLeftSectionGoes()
	{
		GameObject player = Tagged("Player", "Player", typeof(Collider));
		GameObject section = Make("Road");
		GameObject creator = Child(section, "Creator", typeof(Collider), typeof(LevelCreator));
		creator.transform.position = new Vector3(0, 0, 100);
		creator.GetComponent<LevelCreator>().level01 = Prefab("Section");
		GameObject end = Child(section, "End", typeof(Collider), typeof(LevelDestructor));
		GameObject city = Make("City", typeof(BackGroundCity));
		city.transform.position = new Vector3(5, 3, 0);
		Engine.Step(0.02f);

		// The creator sits at z = 100 and places the next section at 186, which is 86 ahead of it.
		// It then removes itself so it fires only once.
		Touch(creator, player);
		Engine.Step(0.02f);
		Assert.Equal(186f, GameObject.Find("Section(Clone)").transform.position.z);
		Assert.Null(GameObject.Find("Creator"));

		// The city starts at (5, 3, 0) and follows the player's z plus 40 while keeping its x and
		// y: a player at z = 50 puts it at 90.
		player.transform.position = new Vector3(0, 0, 50);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(5, 3, 90), city.transform.position);

		// Leaving the End trigger removes its parent Road between 0.9 and 1.1 s later.
		Touch(end, player, "OnTriggerExit");
		Engine.Run(0.9f);
		Assert.NotNull(GameObject.Find("Road"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Road"));
	}

	[Fact]
	public void TrafficSpawnsAheadOnlyAboveSpeed50()
	{
		GameObject player = Tagged("Player", "Player", typeof(Rigidbody), typeof(Collider), typeof(PlayerCar));
		GameObject car = Prefab("Car", typeof(Collider), typeof(Vehicles));
		car.tag = "Vehicle";
		GameObject holder = Make("Holder", typeof(UniversalEmitterHolder3Lanes));
		UniversalEmitterHolder3Lanes lanes = holder.GetComponent<UniversalEmitterHolder3Lanes>();
		lanes.position01 = lanes.position02 = lanes.position03 = 0.47f;
		lanes.DistanceAhead = 18;
		// All thirteen lane entries point at one car prefab, so any index picked yields the same
		// car.
		Child(holder, "Lane", typeof(EmitterLane)).GetComponent<EmitterLane>().vehicles = Array.ConvertAll(new int[13], i => car);
		Controller.canPlay = true;
		player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 30);
		// At speed 30 no traffic appears within 4 s. At 60 a car appears between z = 18 and 34,
		// and the holder has moved to DistanceAhead 18 from the player at z = 0.
		Engine.Run(4);
		Assert.Null(GameObject.Find("Vehicle"));

		player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 60);
		Engine.Run(4);
		GameObject spawned = GameObject.Find("Vehicle");
		Assert.InRange(spawned.transform.position.z, 18f, 34f);
		Assert.InRange(spawned.transform.position.x, 0.4f, 1f);
		Assert.Equal(18f, holder.transform.position.z);
	}

	[Fact]
	public void TrafficFollowsRoadBlocksCarsAheadFlipsAndBullets()
	{
		Tagged("Player", "Player", typeof(Collider));
		GameObject car = Tagged("Car", "Vehicle", typeof(Collider), typeof(Vehicles));
		car.transform.position = new Vector3(-0.5f, 0, 10);
		car.GetComponent<Vehicles>().explosionSmall = Prefab("Small", typeof(Hit));
		car.GetComponent<Vehicles>().explosionLarge = Prefab("Large");
		GameObject detector = Child(car, "Detector", typeof(Collider), typeof(VehicleDetector));
		GameObject citizen = Child(car, "Citizen", typeof(Collider), typeof(BulletDetectorCitizen));
		GameObject ahead = Tagged("Ahead", "Vehicle", typeof(Collider), typeof(Vehicles));
		ahead.transform.position = new Vector3(-0.5f, 0, 14);
		GameObject behind = Tagged("Behind", "Vehicle", typeof(Collider), typeof(Vehicles));
		behind.transform.position = new Vector3(-0.5f, 0, 5);
		Engine.Step(0.02f);
		ahead.GetComponent<Vehicles>().speed = 1;
		behind.GetComponent<Vehicles>().speed = 9;

		// Touching the car behind leaves the speed at 3 rather than taking its 9. The car ahead
		// passes on its speed of 1, and a RoadBlock sets the speed to 0.
		Touch(detector, behind);
		Assert.Equal(3f, car.GetComponent<Vehicles>().speed);
		Touch(detector, ahead);
		Assert.Equal(1f, car.GetComponent<Vehicles>().speed);
		Touch(detector, Tagged("Block", "RoadBlock", typeof(Collider)));
		Assert.Equal(0f, car.GetComponent<Vehicles>().speed);

		// FlipCar turns the touched car to a yaw of 180, after which it moves toward lower z.
		Touch(Make("Flip", typeof(Collider), typeof(FlipCar)), ahead);
		Assert.Equal(180f, ahead.transform.eulerAngles.y, 3);
		float z = ahead.transform.position.z;
		Engine.Step(0.02f);
		Assert.True(ahead.transform.position.z < z);

		// Ten bullet hits on the citizen detector spawn both explosions, and the small one is gone
		// within 2.1 s.
		for (int hit = 0; hit < 10; hit++)
		{
			Touch(citizen, Tagged("Bullet", "Bullet", typeof(Collider)));
		}
		Engine.Step(0.02f);
		Assert.NotNull(GameObject.Find("Large(Clone)"));
		Assert.NotNull(GameObject.Find("Small(Clone)"));
		Engine.Run(2.1f);
		Assert.Null(GameObject.Find("Small(Clone)"));
	}

	[Fact]
	public void CarDrivesToItsMaxSpeedThenBrakes()
	{
		GameObject car = Make("Car", typeof(Rigidbody), typeof(VehicleCar));
		VehicleCar drive = car.GetComponent<VehicleCar>();
		drive.FrontLeftWheel = Make("Left", typeof(WheelCollider)).GetComponent<WheelCollider>();
		drive.FrontRightWheel = Make("Right", typeof(WheelCollider)).GetComponent<WheelCollider>();
		// At speed 10 the wheels get 2000 motor torque and no brake. At 25 the motor is cut and
		// 700 brake is applied, so the car's top speed lies between those values.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Engine.Step(0.02f);
		Assert.Equal(2000f, drive.FrontRightWheel.motorTorque);
		Assert.Equal(0f, drive.FrontRightWheel.brakeTorque);
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 25);
		Engine.Step(0.02f);
		Assert.Equal(0f, drive.FrontLeftWheel.motorTorque);
		Assert.Equal(700f, drive.FrontLeftWheel.brakeTorque);
	}

	[Fact]
	public void RepairAheadIsPickedUpAndObjectsAppearAhead()
	{
		Controller.canPlay = true;
		GameObject player = Tagged("Player", "Player", typeof(Collider));
		GameObject fixers = Make("FixerController", typeof(AudioSource), typeof(FixerController));
		GameObject emitter = Make("FixerEmitter", typeof(FixerEmitter));
		emitter.transform.position = new Vector3(0.5f, 0, 30);
		emitter.GetComponent<FixerEmitter>().fixer = Prefab("Fixer", typeof(Collider), typeof(FixerObject));
		GameObject objects = Make("ObjectsEmitter", typeof(ObjectsEmitter));
		objects.GetComponent<ObjectsEmitter>().objects = new[] { Prefab("Cone"), Prefab("Cone") };
		player.transform.position = new Vector3(0, 0, 5);
		// After 20 s the fixer sits at the emitter's position, and a cone stands at z = 45, which
		// is the player's 5 plus 40.
		Engine.Run(20);
		GameObject fixer = GameObject.Find("Fixer(Clone)");
		Assert.Equal(new Vector3(0.5f, 0, 30), fixer.transform.position);
		Assert.Equal(45f, GameObject.Find("Cone(Clone)").transform.position.z);
		Assert.Equal(1, fixers.GetComponent<FixerController>().SizeX);

		// Picking up the fixer removes it, plays the sound and draws the first GUI box with a
		// width of -115.
		Touch(fixer, player);
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("Fixer(Clone)"));
		Assert.True(fixers.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(-115f, GUI.boxes[0].width);
	}
}
