/*
 * Keeps the object DistanceAhead units ahead of the Player in z. Every 0.1 seconds it also snaps
 * its x to one of four lane positions picked at random.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UniversalEmitterHolder4Lanes : MonoBehaviour
{
	public Transform player;
	public float position01;
	public float position02;
	public float position03;
	public float position04;
	public int DistanceAhead;

	public UniversalEmitterHolder4Lanes () {}

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
		StartCoroutine_Auto(Restart());
	}

	public virtual void Update()
	{
		var pos = transform.position;
		pos.z = player.transform.position.z + DistanceAhead;
		transform.position = pos;
	}

	public virtual IEnumerator Restart()
	{
		// The int overload excludes 5, so each of position01 to position04 can be picked.
		var xRange = UnityEngine.Random.Range(1, 5);
		if (xRange == 1)
		{
			var pos = transform.position;
			pos.x = position01;
			transform.position = pos;
		}
		if (xRange == 2)
		{
			var pos = transform.position;
			pos.x = position02;
			transform.position = pos;
		}
		if (xRange == 3)
		{
			var pos = transform.position;
			pos.x = position03;
			transform.position = pos;
		}
		if (xRange == 4)
		{
			var pos = transform.position;
			pos.x = position04;
			transform.position = pos;
		}
		yield return new WaitForSeconds(0.1f);
		// Calling Start again re-finds the Player and launches a fresh Restart coroutine, so a new
		// lane is chosen every 0.1 seconds.
		Start();
	}
}
