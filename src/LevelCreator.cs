using UnityEngine;																			// required by everything
using System;

[System.Serializable]
public class LevelCreator : MonoBehaviour {													// the original (public) class must have the same name as the script (without extension)
	
	public GameObject level01;
	public GameObject level02;
	public Transform player;
	
    // Use this for initialization
    public virtual void Start () {
		player = GameObject.Find("Player").transform;
		// Records this trigger's z position, truncated to an integer, as the base for the next
		// section.
		Controller.levelPosition = (int)transform.position.z;
	}
	
    public virtual void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "Player")
		{
			GameObject clone = (GameObject)Instantiate(level01);
			// The next section is placed 86 units past Controller.levelPosition.
			Vector3 clonePosition = clone.transform.position;
			clonePosition.z = Controller.levelPosition + 86;
			clone.transform.position = clonePosition;
			
			// Destroying the trigger ensures only one section spawns per pass.
			GameObject.Destroy(gameObject);
		}

	}
	
    // Main
    public virtual void Main () {
	}
}
