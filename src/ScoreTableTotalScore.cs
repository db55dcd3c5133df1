/*
 * Shows Controller.score in this object's text every frame; Start does nothing.
 */
using System;

[System.Serializable]
public class ScoreTableTotalScore : UnityEngine.MonoBehaviour {

	public void Start () {
	}
	
	public void Update () {
		guiText.text = Controller.score.ToString();
	}
}
