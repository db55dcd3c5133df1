/*
 * Every 0.1 seconds moves the object's x to position01 or position02 at random. Restart calls
 * Start, which launches a new Restart coroutine, so the cycle repeats.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class VehiclesEmitterHolder : MonoBehaviour
{
	public Transform player;
	public int xRange = 1;
	public float position01;
	public float position02;
	public int DistanceAhead;

	public VehiclesEmitterHolder () {}

	public virtual void Start() => StartCoroutine_Auto(Restart());
	
	public virtual IEnumerator Restart()
	{
		// Range(1, 3) excludes 3, so xRange is 1 or 2.
		xRange = UnityEngine.Random.Range(1, 3);
		if(xRange == 1)
		{
			var pos = transform.position;
			pos.x = position01;
			transform.position = pos;
		}
		if(xRange == 2)
		{
			var pos = transform.position;
			pos.x = position02;
			transform.position = pos;
		}
		yield return new WaitForSeconds(0.1f);
		Start();
	}
}
