/*
 * Shows Controller.maxSpeed each frame with no decimals, so 87.6 appears as 88.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableMaxSpeed : MonoBehaviour {
	public ScoreTableMaxSpeed () {
	}

	public virtual void Start () {
	}

	public virtual void Update () {
		this.guiText.text = Controller.maxSpeed.ToString("f0");
	}
	
	public virtual void Main () {
	}
}
