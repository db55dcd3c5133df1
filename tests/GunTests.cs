/*
 * Exercises the shooting and weapon-selection scripts by stepping the engine in fixed time steps
 * and reading static state on Controller and BulletEmitter along with the on-screen ammo text.
 * Each test builds only the objects the scripts look up. The first test follows one shot from
 * trigger to ammo count, muzzle flare and bullet travel, then waits out a reload. The second
 * clicks the selector button three times and checks the weapon, its ammo, the button icon and
 * which weapon model is visible.
 */
using UnityEngine;
using Xunit;

public class GunTests : GameTest
{
	[Fact]
	public void GunFiresCountsAmmoAndHoldsZeroForAReloadSecond()
	{
		Make("PoliceOfficer");
		GameObject bullet = Prefab("Shot", typeof(Collider), typeof(Bullet));
		GameObject gun = Gun("BulletEmitter", bullet);
		gun.transform.position = new Vector3(0, 0, 1);
		gun.transform.rotation = Quaternion.Euler(0, 90, 0);
		// The flare prefabs are tilted 30 degrees on x so that later checks can show the spawned
		// flare keeps that tilt locally under the gun rather than taking the gun's 90-degree yaw.
		foreach (GameObject flarePrefab in gun.GetComponent<BulletEmitter>().bulletFlare)
		{
			flarePrefab.transform.rotation = Quaternion.Euler(30, 0, 0);
		}
		Make("AmmoController", typeof(GUIText), typeof(AmmoController));
		Controller.weapon = 1;
		Engine.Step(0.02f);
		// Sending CanShoot as a message fires without any touch input, and by the next step the
		// count has dropped from 30 to 29.
		gun.SendMessage("CanShoot");
		Engine.Step(0.02f);
		Assert.Equal("29", Text("AmmoController"));
		Transform flare = GameObject.Find("Flare(Clone)").transform;
		Assert.Equal(gun.transform, flare.parent);
		Assert.Equal(30f, flare.localEulerAngles.x, 3);
		Assert.Equal(0f, flare.localEulerAngles.y, 3);
		Engine.Step(0.02f);
		// The gun is yawed 90 degrees at z = 1, so the bullet travels along +x while z stays at 1.
		Assert.True(GameObject.Find("Bullet").transform.position.x > 0);
		Assert.Equal(1f, GameObject.Find("Bullet").transform.position.z, 3);
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("Flare(Clone)"));

		// The loop is capped at 500 steps, which is 10 simulated seconds, so the test ends even if
		// the reload flag never gets set.
		for (int frame = 0; frame < 500 && !BulletEmitter.reloading; frame++)
		{
			Engine.Step(0.02f);
		}
		// The display still reads 0 at 0.9 s into the reload and reads 30 by 1.1 s, which pins the
		// reload length between those two marks.
		Engine.Run(0.9f);
		Assert.Equal("0", Text("AmmoController"));
		Engine.Run(0.2f);
		Assert.Equal("30", Text("AmmoController"));
	}

	[Fact]
	public void WeaponButtonCyclesWeaponsShowingOneAndRefillingItsAmmo()
	{
		Make("PoliceOfficer");
		BulletEmitter gun = Gun("BulletEmitter", Prefab("Shot")).GetComponent<BulletEmitter>();
		gun.ammoWeapon01 = 10;
		gun.ammoWeapon02 = 20;
		gun.ammoWeapon03 = 30;
		var weapons = new GameObject[3];
		var textures = new Texture[3];
		for (int i = 0; i < 3; i++)
		{
			weapons[i] = Make("Weapon0" + (i + 1), typeof(Renderer), typeof(WeaponShow));
			textures[i] = new Texture();
		}
		GameObject button = Element("WeaponSelector", 0.9f, 0.1f, typeof(GUITexture), typeof(WeaponSelector));
		WeaponSelector selector = button.GetComponent<WeaponSelector>();
		selector.weapon01Texture = textures[0];
		selector.weapon02Texture = textures[1];
		selector.weapon03Texture = textures[2];
		// Before any click the ammo is 20, the weapon-2 value.
		Engine.Run(0.2f);
		Assert.Equal(20, BulletEmitter.ammo);

		// Clicks start from weapon 2, so the order 3, 1, 2 shows the button steps up and then
		// wraps back to 1. Each weapon's ammo is its number times ten, matching the values set
		// above.
		foreach (int weapon in new[] { 3, 1, 2 })
		{
			ClickOn(button);
			Assert.Equal(weapon, Controller.weapon);
			Assert.Equal(weapon * 10, BulletEmitter.ammo);
			Assert.Same(textures[weapon - 1], button.GetComponent<GUITexture>().texture);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(i == weapon - 1, weapons[i].GetComponent<Renderer>().enabled);
			}
		}
	}
}
