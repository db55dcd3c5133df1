// Stand-in for the Unity engine: the host side of the frame loop. The host (the example program or a test)
// builds the scene, calls Step once a frame and delivers clicks; the engine calls the scripts as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<GameObject> destroying = new List<GameObject> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static string levelToLoad;
		internal static int frame;

		// Clears the scene, the clock, the input, the saved prefs and the random sequence.
		public static void Reset ()
		{
			objects.Clear ();
			destroying.Clear ();
			coroutines.Clear ();
			levelToLoad = null;
			frame = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Input.acceleration = Vector3.zero;
			Input.mouseUp = false;
			Application.loadedLevelName = string.Empty;
			PlayerPrefs.DeleteAll ();
			Random.seed = 0;
		}

		// An object kept out of the scene, for Object.Instantiate to copy.
		public static GameObject Prefab (string name)
		{
			var prefab = new GameObject (name);
			prefab.prefab = true;
			return prefab;
		}

		// A mouse-up at a screen point (pixels, origin bottom left) during the next frame.
		public static void Click (Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.mouseUp = true;
		}

		public static void Step (float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			GUI.boxes.Clear ();
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (!behaviour.started && behaviour.gameObject.live) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (behaviour.started && behaviour.gameObject.live) {
					Call (behaviour, "Update");
				}
			}
			foreach (Coroutine coroutine in coroutines.ToArray ()) {
				if (coroutine.frame < frame && coroutine.owner.gameObject.live && Time.time >= coroutine.due
				    && (coroutine.download == null || coroutine.download.isDone)) {
					Advance (coroutine);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				if (behaviour.started && behaviour.gameObject.live) {
					Call (behaviour, "OnGUI");
				}
			}
			Input.mouseUp = false;
			EndFrame ();
		}

		public static void Run (float seconds, float deltaTime = 0.02f)
		{
			for (float passed = 0; passed < seconds - deltaTime / 2; passed += deltaTime) {
				Step (deltaTime);
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			var list = new List<MonoBehaviour> ();
			foreach (GameObject item in objects.ToArray ()) {
				if (item.live) {
					foreach (Component component in item.components) {
						if (component is MonoBehaviour && ((MonoBehaviour)component).enabled) {
							list.Add ((MonoBehaviour)component);
						}
					}
				}
			}
			return list;
		}

		static void EndFrame ()
		{
			foreach (GameObject item in destroying.ToArray ()) {
				Remove (item);
			}
			destroying.Clear ();
			if (levelToLoad != null) {
				foreach (GameObject item in objects.ToArray ()) {
					if (item.live && item.transform.parent == null && !item.keep) {
						Remove (item);
					}
				}
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
		}

		static void Remove (GameObject item)
		{
			item.destroyed = true;
			item.transform.Attach (null);
			objects.Remove (item);
			coroutines.RemoveAll (coroutine => coroutine.owner.gameObject == item);
			foreach (Transform child in item.transform.children.ToArray ()) {
				Remove (child.gameObject);
			}
		}

		// Runs a coroutine to its next yield and records what it waits for.
		internal static void Advance (Coroutine coroutine)
		{
			coroutines.Remove (coroutine);
			if (!coroutine.routine.MoveNext ()) {
				return;
			}
			object yielded = coroutine.routine.Current;
			coroutine.frame = frame;
			coroutine.due = yielded is WaitForSeconds ? Time.time + ((WaitForSeconds)yielded).seconds : 0;
			coroutine.download = yielded as WWW;
			coroutines.Add (coroutine);
		}

		static void Call (MonoBehaviour behaviour, string name)
		{
			MethodInfo method = FindMethod (behaviour.GetType (), name, false);
			if (method != null) {
				Call (behaviour, method, null);
			}
		}

		// Calls a script method; one that returns IEnumerator starts as a coroutine.
		internal static void Call (MonoBehaviour behaviour, MethodInfo method, object[] arguments)
		{
			object result;
			try {
				result = method.Invoke (behaviour, arguments);
			} catch (TargetInvocationException e) {
				throw Unwrap (e.InnerException);
			}
			if (result is IEnumerator) {
				behaviour.StartCoroutine ((IEnumerator)result);
			}
		}

		static Exception Unwrap (Exception e)
		{
			ExceptionDispatchInfo.Capture (e).Throw ();
			return e;
		}

		internal static MethodInfo FindMethod (Type type, string name, bool withValue)
		{
			MethodInfo found = null;
			foreach (MethodInfo method in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				int count = method.GetParameters ().Length;
				if (method.Name == name && (count == 0 || (count == 1 && withValue))) {
					if (found == null || count == 1) {
						found = method;
					}
				}
			}
			return found;
		}
	}
}
