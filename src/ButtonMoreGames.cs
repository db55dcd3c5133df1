/*
 * Draws an immediate-mode button with the assigned skin and texture in a fixed pixel rectangle; a
 * click plays this object's audio and opens a store page in the browser.
 */
using System;

[System.Serializable]
public class ButtonMoreGames : UnityEngine.MonoBehaviour {
	public UnityEngine.GUISkin mainSkin;
	public UnityEngine.Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
		
	public void OnGUI () {
		UnityEngine.GUI.skin = mainSkin;
		if (UnityEngine.GUI.Button (new UnityEngine.Rect (positionX, positionY, sizeX, sizeY), btnTexture)) {
			this.audio.Play ();
			UnityEngine.Application.OpenURL ("https://play.google.com/store/apps/developer?id=Torvofen%20Games&hl=en");
		}
	}
}
