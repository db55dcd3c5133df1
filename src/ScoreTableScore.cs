/*
 * Shows Controller.score in this object's text every frame.
 */
using System;

[System.Serializable]
public class ScoreTableScore : UnityEngine.MonoBehaviour {

	public void Update () {
		guiText.text = Controller.score.ToString();
	}
}
