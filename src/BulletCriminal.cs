/*
 * Renames the object BulletCriminal, moves it backward along local z at 30 units per second, and
 * destroys it one second after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BulletCriminal : MonoBehaviour
{
	public GameObject player;
	int speed = 80;
	
	public BulletCriminal () {}

	public virtual IEnumerator Start()
	{
		player = GameObject.Find("Player");
		transform.name = "BulletCriminal";
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		transform.Translate(new Vector3(0f, 0f, -30 * Time.deltaTime));
	}
}
