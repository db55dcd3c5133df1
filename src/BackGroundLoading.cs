/*
 * Runs as a loading screen: it spawns the level, time and minimum-score display prefabs, waits 1.6
 * seconds, then loads the scene named for Controller.level, from Level01 to Level10.
 */
using System;

[System.Serializable]
public class BackGroundLoading : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject levelShow;
	public UnityEngine.GameObject time;
	public UnityEngine.GameObject minScore;
	
	public System.Collections.IEnumerator Start() {
		UnityEngine.Object.Instantiate (levelShow);
		UnityEngine.Object.Instantiate (time);
		UnityEngine.Object.Instantiate (minScore);
		// Start runs as a coroutine because it yields here, so the spawned displays stay on screen
		// for the delay before the scene switch.
		yield return new UnityEngine.WaitForSeconds(1.6f);
		// Only levels 1 to 10 match a branch; any other value, such as 0 or 11, loads nothing and
		// leaves this screen up.
		if (Controller.level == 1) {
			UnityEngine.Application.LoadLevel ("Level01");
		}
		if (Controller.level == 2) {
			UnityEngine.Application.LoadLevel ("Level02");
		}
		if (Controller.level == 3) {
			UnityEngine.Application.LoadLevel ("Level03");
		}
		if (Controller.level == 4) {
			UnityEngine.Application.LoadLevel ("Level04");
		}
		if (Controller.level == 5) {
			UnityEngine.Application.LoadLevel ("Level05");
		}
		if (Controller.level == 6) {
			UnityEngine.Application.LoadLevel ("Level06");
		}
		if (Controller.level == 7) {
			UnityEngine.Application.LoadLevel ("Level07");
		}
		if (Controller.level == 8) {
			UnityEngine.Application.LoadLevel ("Level08");
		}
		if (Controller.level == 9) {
			UnityEngine.Application.LoadLevel ("Level09");
		}
		if (Controller.level == 10) {
			UnityEngine.Application.LoadLevel ("Level10");
		}
		
	}
}
