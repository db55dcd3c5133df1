/*
 * A BulletCriminal-tagged object entering the trigger is destroyed and sends GotShoot to the
 * parent, while a BulletTrailCriminal-tagged one is only destroyed.
 */
using UnityEngine;
[System.Serializable]
public class BulletDetectorPlayer : MonoBehaviour
{
	
	public BulletDetectorPlayer () {}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "BulletCriminal")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			transform.parent.SendMessage("GotShoot", SendMessageOptions.DontRequireReceiver);
		}
		if(other.transform.tag == "BulletTrailCriminal")
		{
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
}
