/*
 * Quits the application on a click inside its GUI texture, but only while no object named "iap"
 * exists.
 */
using System;

[System.Serializable]
public class ButtonExit : UnityEngine.MonoBehaviour {

	public void Update () {
		if (UnityEngine.Input.GetMouseButtonUp (0) && guiTexture.HitTest (UnityEngine.Input.mousePosition) && UnityEngine.GameObject.Find ("iap") == null) {
			UnityEngine.Application.Quit();
		}
	}
}
