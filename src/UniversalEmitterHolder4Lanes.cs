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
		var aux1 = transform.position;
		// The holder stays DistanceAhead units ahead of the player on z, whatever lane it is in.
		aux1.z = (player.transform.position.z + DistanceAhead);
		transform.position = aux1;
	}

	public virtual IEnumerator Restart()
	{
		// Integer Random.Range excludes 5, so xRange is 1 to 4, one value per position field.
		var xRange = UnityEngine.Random.Range(1, 5);
		if (xRange == 1)
		{
			var aux3 = position01;
			var aux4 = transform.position;
			aux4.x = aux3;
			transform.position = aux4;
		}
		if (xRange == 2)
		{
			var aux5 = position02;
			var aux6 = transform.position;
			aux6.x = aux5;
			transform.position = aux6;
		}
		if (xRange == 3)
		{
			var aux7 = position03;
			var aux8 = transform.position;
			aux8.x = aux7;
			transform.position = aux8;
		}
		if (xRange == 4)
		{
			var aux9 = position04;
			var aux10 = transform.position;
			aux10.x = aux9;
			transform.position = aux10;
		}
		// Start restarts this coroutine, so a new lane is picked every 0.1 seconds for as long as
		// the object lives.
		yield return new WaitForSeconds(0.1f);
		Start();
	}
}
