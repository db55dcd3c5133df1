// Stand-in for the Unity engine: Application, PlayerPrefs, Random, Time, Input, WaitForSeconds and WWW.
// OpenURL and Quit write a line; WWW is a real HTTP GET through .NET's default proxy (the http_proxy setting).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = string.Empty;

		// The level loads at the end of the frame: every object not kept by DontDestroyOnLoad goes.
		public static void LoadLevel (string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Application.OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return saved.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random (0);

		public static int seed {
			set { generator = new System.Random (value); }
		}

		// The maximum is excluded; Range(3, 3) is 3.
		public static int Range (int min, int max)
		{
			return max <= min ? min : generator.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)generator.NextDouble () * (max - min);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		internal static bool mouseUp;

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WWW
	{
		readonly Task<byte[]> download;

		public WWW (string url)
		{
			download = Task.Run (async () => {
				using (var client = new HttpClient ()) {
					return await client.GetByteArrayAsync (url);
				}
			});
		}

		public bool isDone { get { return download.IsCompleted; } }
		public byte[] bytes { get { return download.IsCompletedSuccessfully ? download.Result : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString (bytes); } }
		public Texture2D texture { get { return new Texture2D (bytes); } }
		public string error { get { return download.IsFaulted ? download.Exception.InnerException.Message : null; } }
	}
}
