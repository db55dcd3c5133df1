/*
 * Drops random obstacle objects 40 units ahead of the player at one of two x positions, on random
 * timings. Start places the emitter and starts Emitt01; Emitt01 spawns one object and starts
 * Emitt02, which spawns another and calls Start again, so the three form an endless loop. Each
 * step picks the side and the wait before yielding, then moves the emitter to that side and
 * spawns.
 */
using UnityEngine;																			// required by everything
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ObjectsEmitter : MonoBehaviour {												// the original (public) class must have the same name as the script (without extension)
	
	public Transform player;
	public int objectsQty = 2;
	public GameObject[] objects;
	public int interval = 10;
	public int interval01 = 10;
	public int interval02 = 20;

	public float xPosition01 = 1;
	public float xPosition02 = 2;
	public int side = 1;
	public float xPosition = 1;
	
    // Use this for initialization
    public virtual void Start () {
		player = GameObject.Find("Player").transform;
		
		Vector3 position = transform.position;
		position.x = xPosition;
		transform.position = position;

		StartCoroutine_Auto(Emitt01());
	}
	
	public virtual IEnumerator Emitt01() {

		// Integer Range(1,3) yields 1 or 2, so one of the two positions is always chosen.
		side = UnityEngine.Random.Range(1, 3);
		
		if(side == 1)
		xPosition = xPosition01;
		
		if(side == 2)
		xPosition = xPosition02;
		
		// With the defaults 10 and 20 the wait is 10 to 19 whole seconds, since the max is
		// excluded.
		interval = UnityEngine.Random.Range(interval01, interval02);
		yield return new WaitForSeconds(interval);
		
		// The index runs 0 to objectsQty-1, so objects needs at least objectsQty entries.
		GameObject clone = (GameObject)Instantiate(objects[UnityEngine.Random.Range(0, objectsQty)]);
		
		Vector3 position = transform.position;
		position.x = xPosition;
		transform.position = position;
		
		Vector3 clonePosition = clone.transform.position;
		clonePosition.x = transform.position.x;
		clonePosition.z = player.transform.position.z + 40;
		clone.transform.position = clonePosition;
		
		StartCoroutine_Auto(Emitt02());
    }
	
	public virtual IEnumerator Emitt02() {

		side = UnityEngine.Random.Range(1, 3);
		
		if(side == 1)
		xPosition = xPosition01;
		
		if(side == 2)
		xPosition = xPosition02;
		
		interval = UnityEngine.Random.Range(interval01, interval02);
		yield return new WaitForSeconds(interval);
		
		GameObject clone = (GameObject)Instantiate(objects[UnityEngine.Random.Range(0, objectsQty)]);
		
		Vector3 position = transform.position;
		position.x = xPosition;
		transform.position = position;
		
		Vector3 clonePosition = clone.transform.position;
		clonePosition.x = transform.position.x;
		clonePosition.z = player.transform.position.z + 40;
		clone.transform.position = clonePosition;
		
		Start();
		
	}
	
    // Main
    public virtual void Main () {
	}
}
