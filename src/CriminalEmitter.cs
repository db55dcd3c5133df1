/*
 * Rides a fixed distance ahead of the player and releases five criminal prefabs one after another
 * on a timed schedule. Start runs once as a coroutine, and Update only moves the emitter, so each
 * vehicle appears wherever the emitter is when its wait ends. Spawned vehicles take the emitter's
 * x and z but keep their prefab's y.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CriminalEmitter : MonoBehaviour {
	public Transform player;
	public GameObject criminal01;
	public GameObject criminal02;
	public GameObject criminal03;
	public GameObject criminal04;
	public GameObject criminal05;
	/// <summary>
	/// Seconds waited before each later criminal, counted from the previous spawn.
	/// </summary>
	public int distanceAhead;
	public int interval02;
	public int interval03;
	public int interval04;
	public int interval05;
	public CriminalEmitter () {
		distanceAhead = 32;
		interval02 = 30;
		interval03 = 60;
		interval04 = 90;
		interval05 = 120;
	}

	/// <summary>
	/// The part before the first wait runs on the first frame, so player is set before Update needs
	/// it.
	/// </summary>
	public virtual IEnumerator Start () {
		player = GameObject.Find("Player").transform;
		yield return  new WaitForSeconds(2);
		var clone = (GameObject) Instantiate(criminal01);
			Vector3 clonePosition = clone.transform.position;
			clonePosition.x = this.transform.position.x;
			clonePosition.z = this.transform.position.z;
			clone.transform.position = clonePosition;
		player = GameObject.Find("Player").transform;
		// Waits add up: with the defaults the spawns land at 2, 32, 92, 182 and 302 seconds.
		yield return  new WaitForSeconds(interval02);
		var clone2 = (GameObject) Instantiate(criminal02);
			Vector3 clone2Position = clone2.transform.position;
			clone2Position.x = this.transform.position.x;
			clone2Position.z = this.transform.position.z;
			clone2.transform.position = clone2Position;
		player = GameObject.Find("Player").transform;
		yield return  new WaitForSeconds(interval03);
		var clone3 = (GameObject) Instantiate(criminal03);
			Vector3 clone3Position = clone3.transform.position;
			clone3Position.x = this.transform.position.x;
			clone3Position.z = this.transform.position.z;
			clone3.transform.position = clone3Position;
		player = GameObject.Find("Player").transform;
		yield return  new WaitForSeconds(interval04);
		var clone4 = (GameObject) Instantiate(criminal04);
			Vector3 clone4Position = clone4.transform.position;
			clone4Position.x = this.transform.position.x;
			clone4Position.z = this.transform.position.z;
			clone4.transform.position = clone4Position;
		player = GameObject.Find("Player").transform;
		yield return  new WaitForSeconds(interval05);
		var clone5 = (GameObject) Instantiate(criminal05);
			Vector3 clone5Position = clone5.transform.position;
			clone5Position.x = this.transform.position.x;
			clone5Position.z = this.transform.position.z;
			clone5.transform.position = clone5Position;
	}

	/// <summary>
	/// Keeps x and y, so spawn points stay in the emitter's lane.
	/// </summary>
	public virtual void Update () {
		Vector3 position = this.transform.position;
		position.z = player.transform.position.z + distanceAhead;
		this.transform.position = position;
	}
	
	public virtual void Main () {
	}
}
