/*
 * Sets Controller.criminal from the current level each frame and shows it in this object's text:
 * levels 1 and 2 give 2, level 5 gives 1, level 10 gives 5. Levels outside 1 to 10 keep the
 * previous count.
 */
using System;

[System.Serializable]
public class LoadingCriminalsNumberShow : UnityEngine.MonoBehaviour {
	
	public void Update () {
		if (Controller.level == 1) {
			Controller.criminal = 2;
		}
		if (Controller.level == 2) {
			Controller.criminal = 2;
		}
		if (Controller.level == 3) {
			Controller.criminal = 3;
		}
		if (Controller.level == 4) {
			Controller.criminal = 4;
		}
		if (Controller.level == 5) {
			Controller.criminal = 1;
		}
		if (Controller.level == 6) {
			Controller.criminal = 2;
		}
		if (Controller.level == 7) {
			Controller.criminal = 3;
		}
		if (Controller.level == 8) {
			Controller.criminal = 4;
		}
		if (Controller.level == 9) {
			Controller.criminal = 4;
		}
		if (Controller.level == 10) {
			Controller.criminal = 5;
		}
		
		this.guiText.text = Controller.criminal.ToString ();
	}
}
