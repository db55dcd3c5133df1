using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and the game's static state as it is when the game starts.
public abstract class GameTest
{
	static readonly Dictionary<FieldInfo, object> initial = Snapshot();

	protected GameTest()
	{
		Engine.Reset();
		foreach (KeyValuePair<FieldInfo, object> field in initial)
		{
			field.Key.SetValue(null, field.Value);
		}
	}

	static Dictionary<FieldInfo, object> Snapshot()
	{
		var fields = new Dictionary<FieldInfo, object>();
		foreach (Type type in typeof(Controller).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					fields[field] = field.GetValue(null);
				}
			}
		}
		return fields;
	}

	// A scene object with the given components.
	protected static GameObject Make(string name, params Type[] components)
	{
		return Fill(new GameObject(name), components);
	}

	protected static GameObject Prefab(string name, params Type[] components)
	{
		return Fill(Engine.Prefab(name), components);
	}

	static GameObject Fill(GameObject item, Type[] components)
	{
		foreach (Type type in components)
		{
			item.AddComponent(type);
		}
		return item;
	}

	protected static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Fill(new GameObject(name), components);
		child.transform.parent = parent.transform;
		return child;
	}

	// A GUI element of 100 x 50 pixels centred on its viewport position.
	protected static GameObject Element(string name, float x, float y, params Type[] components)
	{
		GameObject item = Make(name, components);
		item.transform.position = new Vector3(x, y, 0);
		item.GetComponent<GUIElement>().pixelInset = new Rect(-50, -25, 100, 50);
		return item;
	}

	// A mouse-up on the centre of a GUI element, delivered in the next frame.
	protected static void ClickOn(GameObject element)
	{
		Vector3 at = element.transform.position;
		Engine.Click(new Vector3(at.x * Screen.width, at.y * Screen.height, 0));
		Engine.Step(0.02f);
	}

	// A trigger message to the receiver about the other object's collider, as the physics engine sends it.
	protected static void Touch(GameObject receiver, GameObject other, string message = "OnTriggerEnter")
	{
		receiver.SendMessage(message, other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}

	protected static GameObject Tagged(string name, string tag, params Type[] components)
	{
		GameObject item = Make(name, components);
		item.tag = tag;
		return item;
	}

	// A score table prefab whose wordings are prefabs named after its fields.
	protected static GameObject ScoreTablePrefab()
	{
		GameObject table = Prefab("ScoreTable", typeof(AudioSource), typeof(ScoreTable));
		foreach (FieldInfo field in typeof(ScoreTable).GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(table.GetComponent<ScoreTable>(), Prefab(field.Name));
			}
		}
		return table;
	}

	// The objects every level holds; returns the player.
	protected static GameObject Level()
	{
		GameObject table = ScoreTablePrefab();
		Make("Siren", typeof(AudioSource), typeof(Siren));
		Make("AccelerationScore");
		Make("PoliceOfficer");
		Make("GUIScoreController", typeof(GUIScoreController));
		GameObject player = Tagged("Player", "Player", typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(PlayerCar));
		player.GetComponent<PlayerCar>().scoreTable = table;
		Make("GamePlayController", typeof(GamePlayController)).GetComponent<GamePlayController>().scoreTableObject = table;
		return player;
	}

	// The loading screen prefab with its level, time and criminals texts.
	protected static GameObject LoadingScreen()
	{
		GameObject screen = Prefab("BackGroundLoading", typeof(BackGroundLoading));
		BackGroundLoading loading = screen.GetComponent<BackGroundLoading>();
		loading.levelShow = Prefab("LevelShow", typeof(GUIText), typeof(LoadingLevelShow));
		loading.time = Prefab("TimeShow", typeof(GUIText), typeof(LoadingTime));
		loading.minScore = Prefab("CriminalsShow", typeof(GUIText), typeof(LoadingCriminalsNumberShow));
		return screen;
	}

	// A gun firing the bullet prefab, with its three muzzle flares.
	protected static GameObject Gun(string name, GameObject bullet)
	{
		GameObject gun = Make(name, typeof(AudioSource), typeof(BulletEmitter));
		gun.GetComponent<BulletEmitter>().bullet1 = bullet;
		gun.GetComponent<BulletEmitter>().bulletFlare = new[] { Prefab("Flare", typeof(ShootingFlare)), Prefab("Flare", typeof(ShootingFlare)), Prefab("Flare", typeof(ShootingFlare)) };
		return gun;
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	// What the game writes while the action runs.
	protected static string Output(Action action)
	{
		TextWriter before = Console.Out;
		var written = new StringWriter();
		Console.SetOut(written);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(before);
		}
		return written.ToString();
	}
}
