/*
 * Decides when the criminal shooter fires at a player inside this trigger: maybe at once on entry,
 * then on a timer while the player stays, and back to idle on exit.
 */
using UnityEngine;

[System.Serializable]
public class PlayerDetectorCriminal : MonoBehaviour {
	public GameObject criminalShooter;
	public GameObject bulletEmitterCriminal;
	public float waitToShoot;
	private float waitToShootLimit;
	public PlayerDetectorCriminal () {
		waitToShootLimit = 30;
	}

	public virtual void Start () {
	}

	public virtual void OnTriggerEnter ( Collider other  ) {
		// Range 1 to 9; values 1 to 4 give a 4 in 9 chance of an immediate shot.
		int r = Random.Range(1, 10);
		if (r < 5 ) {
			if (other.tag=="Player" ) {
			criminalShooter.SendMessage("Shoot", SendMessageOptions.DontRequireReceiver);
			waitToShoot = 0;
			}
		}
	}

	public virtual void OnTriggerStay ( Collider other  ) {
		if (other.tag=="Player" ) {
			// Gains 30 per second against a limit of 30, so there is about one shot per second
			// while the player stays.
			waitToShoot = waitToShoot+30*Time.deltaTime;
			if ( waitToShoot > waitToShootLimit ) {
				criminalShooter.SendMessage("Shoot", SendMessageOptions.DontRequireReceiver);
				waitToShoot = 0;
			}
		}
	}

	public virtual void OnTriggerExit ( Collider other  ) {
		if (other.tag=="Player" ) {
			criminalShooter.SendMessage("Idle", SendMessageOptions.DontRequireReceiver);
			waitToShoot = 0;
		}
	}

	public virtual void Main () {
	}	
}
