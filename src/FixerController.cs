/*
 * Draws a styled box while Controller.canPlay is set, its width held in SizeX. Fix plays this
 * object's audio and sets the width to -115. Update turns any width above 2 into 1 and any below
 * -115 into 115, so the starting 100 becomes 1 on the first frame.
 */
using System;

[System.Serializable]
public class FixerController : UnityEngine.MonoBehaviour {
	public int maxAcceleration = 100;
	public UnityEngine.GUIStyle mainSkin;
	public int positionX = 1;
	public int positionY;
	public int SizeX = 100;
	public int SizeY = -72;
	public bool crashed;

	public void Start () {
		Controller.showButtons = true;
		UnityEngine.GUI.depth = 0;		
	}
	
	public void Update () {
		if (SizeX > 2) {
			SizeX = 1;
		}
		if (SizeX < -115) {
			SizeX = 115;
		}
	}
	
	public void OnGUI () {
		if (Controller.canPlay) {
			UnityEngine.GUI.Box (new UnityEngine.Rect (positionX, positionY, SizeX, SizeY), string.Empty, mainSkin);
		}
	}

	public void Fix () {
		this.audio.Play();
		SizeX = -115;
	}
}
