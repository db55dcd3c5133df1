using UnityEngine;
using System.Collections;

[System.Serializable]
public class UniversalEmitterHolder3Lanes : MonoBehaviour
{
	public Transform player;
	public float position01;
	public float position02;
	public float position03;
	public int DistanceAhead;

	public UniversalEmitterHolder3Lanes () {}

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
		StartCoroutine_Auto(Restart());
	}

	public virtual void Update()
	{
		var aux3 = transform.position;
		// Only z follows the player; x stays at the lane last picked.
		aux3.z = (player.transform.position.z + DistanceAhead);
		transform.position = aux3;
	}

	public virtual IEnumerator Restart()
	{
		// Integer Random.Range excludes the upper bound, so xRange is 1, 2 or 3, one per lane.
		var xRange = UnityEngine.Random.Range(1, 4);
		if (xRange == 1)
		{
			var aux1 = position01;
			var aux2 = transform.position;
			aux2.x = aux1;
			transform.position = aux2;
		}
		if (xRange == 2)
		{
			var aux3 = position02;
			var aux4 = transform.position;
			aux4.x = aux3;
			transform.position = aux4;
		}
		if (xRange == 3)
		{
			var aux5 = position03;
			var aux6 = transform.position;
			aux6.x = aux5;
			transform.position = aux6;
		}
		// Calling Start again looks up the player and starts a new Restart, so the lane is
		// re-rolled every 0.1 seconds.
		yield return new WaitForSeconds(0.1f);
		Start();
	}
}
