/*
 * Pushes the object along its local z at 40 units per second, makes its collider solid after 0.2
 * seconds, and destroys it one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet : MonoBehaviour
{
	public GameObject player;
	int speed = 80;
	
	public Bullet () {}

	public virtual IEnumerator Start()
	{
		player = GameObject.Find("Player");
		transform.name = "Bullet";
		yield return new WaitForSeconds(0.2f);
		collider.isTrigger = false;
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		transform.Translate(new Vector3(0f, 0f, 40 * Time.deltaTime));
	}
}
