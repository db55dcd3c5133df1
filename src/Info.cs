/*
 * Renames its own game object to "info" when it starts.
 */
using System;

[System.Serializable]
public class Info : UnityEngine.MonoBehaviour {

	public void Start () {
		this.gameObject.name = "info";
	}
}
