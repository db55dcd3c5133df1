/*
 * Returns to the main menu scene with a click sound, whether the tap is released over the GUI
 * texture or a collider click fires OnMouseDown.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableButtonHome : MonoBehaviour {
	public ScoreTableButtonHome () {
	}

	public virtual void Update () {
		if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition) ) {
			this.audio.Play();
			UnityEngine.Application.LoadLevel("MenuMain");
		}
	}

	public virtual void OnMouseDown () {
		this.audio.Play();
		UnityEngine.Application.LoadLevel("MenuMain");
	}
	
	public virtual void Main () {
	}
}
