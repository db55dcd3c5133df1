/*
 * Adds the score to the money total once at start, saves it under "TotalMoney", then shows the
 * total every frame.
 */
using System;

[System.Serializable]
public class ScoreTableTotalMoney : UnityEngine.MonoBehaviour {

	public void Start () {
		Controller.totalMoney = Controller.totalMoney + Controller.score;
		UnityEngine.PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
	}
	
	public void Update () {
		this.guiText.text = Controller.totalMoney.ToString();
	}
}
