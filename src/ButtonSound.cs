/*
 * Toggles Controller.sound between 0 and 1 on each click inside its GUI texture, and tells the
 * object named MusicPlayer to Play or Stop to match.
 */
using System;

[System.Serializable]
public class ButtonSound : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject musicPlayer;
	
	public void Start () {
		musicPlayer = UnityEngine.GameObject.Find ("MusicPlayer");
	}
	
	public void Update () {
		if (UnityEngine.Input.GetMouseButtonUp (0) && guiTexture.HitTest (UnityEngine.Input.mousePosition)) {
			if (Controller.sound == 0) {
				Controller.sound = 1;
				musicPlayer.SendMessage ("Play", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
			else if (Controller.sound == 1) {
				Controller.sound = 0;			
				musicPlayer.SendMessage ("Stop", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
