using UnityEngine;

/// <summary>
/// The menu's controller: the state shared by every scene, and the money and cars read back from
/// what the game saved.
/// </summary>
[System.Serializable]
public class Controller : MonoBehaviour {
	public static int score;
	// 0 until the loading screen first shows a level, which makes it 1.
	public static int level;
	public static int lives = 3;
	public static int livesMultiple;
	public static int minScore;
	public static float maxSpeed;
	public static int totalMoney;
	// 1 while the music is on, 0 while it is off.
	public static int sound = 1;
	public static bool showButtons = true;
	public static bool canPlay;
	public static int time;
	public static int criminal;
	public static int levelPosition;
	// The chosen car, 1 to 6.
	public static int player = 1;
	public static int weapon;
	// 1 once the car is owned; the first car always is.
	public static int item01 = 1;
	public static int item02;
	public static int item03;
	public static int item04;
	public static int item05;
	public static int item06;
	public static int item02Price = 5000;
	public static int item03Price = 10000;
	public static int item04Price = 15000;
	public static int item05Price = 20000;
	public static int item06Price = 25000;
	public static int vehicles;
	public static bool showingQuestion;

	public virtual void Start () {
		totalMoney = PlayerPrefs.GetInt("TotalMoney");
		item02 = PlayerPrefs.GetInt("item02");
		item03 = PlayerPrefs.GetInt("item03");
		item04 = PlayerPrefs.GetInt("item04");
		item05 = PlayerPrefs.GetInt("item05");
		item06 = PlayerPrefs.GetInt("item06");
	}

	public virtual void Main () {
	}
}
