/*
 * Tracks bullet hits on a criminal vehicle. Each object tagged Bullet in the trigger is destroyed,
 * scores through the GUIScoreController object, and costs one life. Each hit also sends
 * ExplosionSmall to the parent and Less to criminalLife. Once life is below 1, every further hit
 * also sends the parent ExplosionLarge.
 */
using UnityEngine;
[System.Serializable]
public class BulletDetectorEnemy : MonoBehaviour
{
	public int life = 40;
	public GameObject criminalLife;
	public GameObject scoreController;
	
	public BulletDetectorEnemy () {}

	public virtual void Start()
	{
		scoreController = GameObject.Find("GUIScoreController");
		// Replaces the default of 40 with the parent's CriminalVehicle life, so the parent must
		// carry that component.
		life = ((CriminalVehicle)transform.parent.GetComponent(typeof(CriminalVehicle))).life;
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Same handling as OnTriggerEnter, applied on each physics step while a Bullet stays inside
	/// the trigger.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if(other.transform.tag == "Bullet")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			scoreController.SendMessage("ScoreSmall", SendMessageOptions.DontRequireReceiver);
			life -= 1;
			transform.parent.SendMessage("ExplosionSmall", SendMessageOptions.DontRequireReceiver);
			criminalLife.SendMessage("Less", SendMessageOptions.DontRequireReceiver);
			if(life < 1)
			{
				transform.parent.SendMessage("ExplosionLarge", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "Bullet")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			scoreController.SendMessage("ScoreSmall", SendMessageOptions.DontRequireReceiver);
			life -= 1;
			transform.parent.SendMessage("ExplosionSmall", SendMessageOptions.DontRequireReceiver);
			criminalLife.SendMessage("Less", SendMessageOptions.DontRequireReceiver);
			if(life < 1)
			{
				transform.parent.SendMessage("ExplosionLarge", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
