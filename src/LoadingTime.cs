/*
 * Sets Controller.time from the current level each frame, rising from 90 at level 1 to 130 at
 * levels 9 and 10, and shows it with an " s" suffix, so level 5 shows "110 s"; other levels keep
 * the old value.
 */
using System;

[System.Serializable]
public class LoadingTime : UnityEngine.MonoBehaviour {

	public void Update () {
		if (Controller.level == 1) {
			Controller.time = 90;
		}
		if (Controller.level == 2) {
			Controller.time = 95;
		}
		if (Controller.level == 3) {
			Controller.time = 100;
		}
		if (Controller.level == 4) {
			Controller.time = 100;
		}
		if (Controller.level == 5) {
			Controller.time = 110;
		}
		if (Controller.level == 6) {
			Controller.time = 110;
		}
		if (Controller.level == 7) {
			Controller.time = 120;
		}
		if (Controller.level == 8) {
			Controller.time = 120;
		}
		if (Controller.level == 9) {
			Controller.time = 130;
		}
		if (Controller.level == 10) {
			Controller.time = 130;
		}
		
		guiText.text = Controller.time + " s";
	}
}
