/*
 * Sends OverTake to the GUIScoreController object when the Player enters this trigger while
 * PlayerCar.speedShow is above 50; at exactly 50 nothing is sent.
 */
using UnityEngine;
[System.Serializable]
public class ScoreDetector : MonoBehaviour
{
	public GameObject scoreController;
	
	public ScoreDetector () {}

	public virtual void Start()
	{
		scoreController = GameObject.Find("GUIScoreController");
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player" && PlayerCar.speedShow>50)
		{
			scoreController.SendMessage("OverTake", SendMessageOptions.DontRequireReceiver);
		}
	}
}
