using UnityEngine;
using System.Collections;

/// <summary>
/// Starts play in a level and counts its time limit down once a second; when the time runs out it
/// puts up the score table, once, and tells it TimesUp.
/// </summary>
[System.Serializable]
public class GamePlayController : MonoBehaviour {
	public GameObject scoreTableObject;
	// True while a score table is up, so only one is put up a level.
	public static bool scoreTable;
	// Criminals left in this level.
	public static int criminal;

	public virtual IEnumerator Start () {
		Controller.canPlay = true;
		scoreTable = false;
		criminal = Controller.criminal;
		while (Controller.time > 0) {
			yield return new WaitForSeconds(1);
			if (Controller.canPlay) {
				Controller.time -= 1;
			}
		}
		if (! scoreTable ) {
			scoreTable = true;
			GameObject clone = (GameObject) Instantiate(scoreTableObject);
			clone.SendMessage("TimesUp", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void Main () {
	}
}
