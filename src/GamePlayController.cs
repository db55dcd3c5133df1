using UnityEngine;

[System.Serializable]
public class GamePlayController : MonoBehaviour {
	// True while a score table is up, so only one is put up a level.
	public static bool scoreTable;
	// Criminals left in this level.
	public static int criminal;

	public virtual void Main () {
	}
}
