/*
 * Shows its GUITexture only while Controller.sound is 0 and hides it at 1; any other value leaves
 * it unchanged.
 */
using System;

[System.Serializable]
public class ButtonSoundNo : UnityEngine.MonoBehaviour {
	
	public void Update () {
		if (Controller.sound == 0) {
			((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = true ;
		}
		if (Controller.sound == 1) {
			((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = false ;
		}
	}
}
