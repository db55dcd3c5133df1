/*
 * Spawns traffic vehicles from an emitter that stays a fixed distance ahead of the player along z.
 * Restart02 and the coroutine Restart01 call each other in an endless loop: each pass may spawn
 * one vehicle, then waits an interval that depends on speed. Controller.vehicles is a shared
 * counter that keeps spawns below 3 and drops by one each pass while above 1.
 */
using UnityEngine;																			// required by everything
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class EmitterLane : MonoBehaviour {													// the original (public) class must have the same name as the script (without extension)
	
    public Transform player;
    public GameObject[] vehicles;
    public int distanceAhead = 18;
    private float interval = 2;
    private float interval01 = 1;
    private float interval02 = 1;
    private float interval03 = 1;
	
    // Use this for initialization
    public virtual void Start () {
        player = GameObject.Find("Player").transform;
        Restart02();
	}
	
    // Update is called once per frame
    public virtual void Update () {
		Vector3 position = transform.position;
		position.z = player.transform.position.z + distanceAhead;
		transform.position = position;
	}
	
	// Coroutine
    public virtual IEnumerator Restart01() {
		
		// Speeds of exactly 50, 51 or 70 match no branch, so interval keeps its previous value.
		if(PlayerCar.speedShow < 50)
		interval = interval01;
		
		if(PlayerCar.speedShow > 51 && PlayerCar.speedShow < 70)
		interval = interval02;
		
		if(PlayerCar.speedShow >= 71)
		interval = interval03;
		
		yield return new WaitForSeconds(interval);
		
		if(Controller.vehicles > 1){Controller.vehicles -= 1;}
		Restart02();
	}
	
    // Function
    public virtual void Restart02() {
        // Random.Range(0,10) returns 0 to 9, so the <= 4 test passes half the time.
        if(Controller.canPlay && PlayerCar.speedShow > 50 && UnityEngine.Random.Range(0,10) <= 4 && Controller.vehicles < 3)
		{
		    Controller.vehicles += 1;
			// The index runs 0 to 12, so vehicles needs at least 13 entries.
			GameObject clone = (GameObject)Instantiate(vehicles[UnityEngine.Random.Range(0,13)]);
		    Vector3 clonePosition = clone.transform.position;
		    clonePosition.x = transform.position.x;
		    clonePosition.z = transform.position.z;
		    clone.transform.position = clonePosition;
        }
	    StartCoroutine_Auto(Restart01());
	}
	
    // Main
    public virtual void Main () {
	}
}
