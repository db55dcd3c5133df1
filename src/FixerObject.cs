/*
 * Finds the object named Player at start; when Player enters its trigger it sends Fix to
 * FixerController and destroys itself, and it also destroys itself once it is 2 or more units
 * behind the player on z.
 */
using System;

[System.Serializable]
public class FixerObject : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform player;

	public void Start () {
		player = UnityEngine.GameObject.Find ("Player").transform;
	}
	
	public void OnTriggerEnter ( UnityEngine.Collider other  ) {
		if (other.transform.name == "Player") {
			UnityEngine.GameObject.Find ("FixerController").SendMessage ("Fix", UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy (gameObject);
		}
	}

	public void Update () {
		if (transform.position.z <= player.transform.position.z - 2) {
			UnityEngine.Object.Destroy (gameObject);
		}
	}	
}
