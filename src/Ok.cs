/*
 * Hides the shared buttons while it exists; a click, by hit test or OnMouseDown, plays its audio,
 * brings the buttons back and destroys the parent object, this one included.
 */
using System;

[System.Serializable]
public class Ok : UnityEngine.MonoBehaviour {

	public void Start () {
		Controller.showButtons = false;
	}
	
	public void Update () {
		if (UnityEngine.Input.GetMouseButtonUp (0) && guiTexture.HitTest (UnityEngine.Input.mousePosition)) {
			this.audio.Play ();
			Controller.showButtons = true;
			UnityEngine.Object.Destroy (this.transform.parent.gameObject);
		}
	}

	public void OnMouseDown () {
		this.audio.Play ();
		Controller.showButtons = true;
		UnityEngine.Object.Destroy (this.transform.parent.gameObject);
	}
}
