/*
 * Shows the Controller.minScore value in this GUI text, refreshed every frame.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableLevelFailedYouNeed : MonoBehaviour {
	public ScoreTableLevelFailedYouNeed () {
		}

	public virtual void Start () {
	}

	public virtual void Update () {
		this.guiText.text = Controller.minScore.ToString();
	}
	
	public virtual void Main () {
	}
}
