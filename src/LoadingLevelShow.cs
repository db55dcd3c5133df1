/*
 * Turns a level of 0 into 1 at start, then shows the level every frame.
 */
using System;

[System.Serializable]
public class LoadingLevelShow : UnityEngine.MonoBehaviour {

	public void Start () {
		if (Controller.level == 0) {
			Controller.level = 1;
		}
	}
	
	public void Update () {
		guiText.text = Controller.level.ToString ();
	}
}
