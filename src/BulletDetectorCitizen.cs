/*
 * Each object tagged Bullet entering the trigger is destroyed and costs one life, with
 * ExplosionSmall sent to the parent; ExplosionLarge follows whenever life drops below 1.
 */
using UnityEngine;
[System.Serializable]
public class BulletDetectorCitizen : MonoBehaviour
{
	public int life = 10;
	
	public BulletDetectorCitizen () {}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "Bullet")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			life -= 1;
			transform.parent.SendMessage("ExplosionSmall", SendMessageOptions.DontRequireReceiver);
			if(life < 1)
			{
				transform.parent.SendMessage("ExplosionLarge", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
