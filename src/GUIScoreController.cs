using UnityEngine;

[System.Serializable]
public class GUIScoreController : MonoBehaviour {

	// A hit on a criminal.
	public virtual void ScoreSmall () {
		Controller.score += 10;
	}

	// A car overtaken at speed.
	public virtual void OverTake () {
		Controller.score += 100;
	}

	public virtual void Main () {
	}
}
