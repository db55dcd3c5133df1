/*
 * Trigger on a criminal vehicle: while the player touches it, the parent vehicle is shoved
 * sideways, and touching a road block removes the whole vehicle.
 */
using UnityEngine;

[System.Serializable]
public class CrashDetectorCriminal : MonoBehaviour {
	public GameObject accelerationScore;
	
	public CrashDetectorCriminal () {
	}

	public virtual void Start () {
		accelerationScore = GameObject.Find("AccelerationScore");
	}

	public virtual void OnTriggerStay ( Collider other  ) {
		if (other.tag=="Player" ) {
			Vector3 parentPosition = this.transform.parent.position;
			// Pushes 20 units per second along x; at a 0.02 s physics step that is 0.4 per call.
			parentPosition.x = this.transform.parent.position.x+20*Time.deltaTime; // severidade da colisão
			this.transform.parent.position = parentPosition;
		}
		if (other.tag=="RoadBlock" ) {
			UnityEngine.Object.Destroy(this.transform.parent.gameObject);
		}
	}

	public virtual void Main () {
	}
}
