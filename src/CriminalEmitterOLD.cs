/*
 * Spawns one of two vehicle prefabs ahead of the player every two seconds, while the shared
 * Controller.criminal count is at most 2. Start ends by calling Restart, which starts Start again
 * as a new coroutine, so the cycle repeats for the object's lifetime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CriminalEmitterOLD : MonoBehaviour {
	public Transform player;
	public GameObject[] vehicles;
	public int distanceAhead;
	private float interval;
	private float interval01;
	private float interval02;
	private float interval03;
	public CriminalEmitterOLD () {
		distanceAhead = 18;
		interval = 2.0f;
		interval01 = 2.0f;
		interval02 = 1.7f;
		interval03 = 1.4f;
	}

	public virtual IEnumerator Start () {
		player = GameObject.Find("Player").transform;
		yield return  new WaitForSeconds(2);
		if (Controller.criminal <= 2 ) {
			Controller.criminal += 1;
			// Integer Random.Range excludes the upper bound, so only vehicles[0] or vehicles[1]
			// are chosen.
			var clone = (GameObject) Instantiate(vehicles[Random.Range(0, 2)]);
			Vector3 clonePosition = clone.transform.position;
			clonePosition.x = this.transform.position.x;
			clonePosition.z = this.transform.position.z;
			clone.transform.position = clonePosition;
		}
		Restart();
	}

	public virtual void Update () {
		Vector3 position = this.transform.position;
		position.z = player.transform.position.z + distanceAhead;
		this.transform.position = position;
	}

	public virtual void Restart () {
		StartCoroutine(Start());
	}

	public virtual void Main () {
	}
}
