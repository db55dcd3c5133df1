/*
 * When the player crosses this trigger, ends acceleration scoring, tells the player it finished
 * and opens the score table.
 */
using UnityEngine;

[System.Serializable]
public class FinishLine : MonoBehaviour {
	public GameObject scoreTable;
	public GameObject accelerationScore;
	public FinishLine () {
	}

	public virtual void Start () {
		accelerationScore = GameObject.Find("AccelerationScore");
	}

	public virtual void OnTriggerEnter ( Collider other  ) {
		if (other.tag=="Player" ) {
			accelerationScore.SendMessage("AccelerationEnd", SendMessageOptions.DontRequireReceiver);
			other.SendMessage("Finished", SendMessageOptions.DontRequireReceiver);
			// While the static flag stays true, later crossings create no further score table.
			if (! GamePlayController.scoreTable ) {
				GamePlayController.scoreTable = true;
				GameObject clone = (GameObject) Instantiate(scoreTable);
				clone.SendMessage("Finished", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public virtual void Main () {
	}
}
