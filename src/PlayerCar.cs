using UnityEngine;

/// <summary>
/// The player's car: shows its speed, keeps the highest, and is shot out after life hits.
/// </summary>
[System.Serializable]
public class PlayerCar : MonoBehaviour {
	public static float speedShow;
	public int life;
	public GameObject scoreTable;
	public PlayerCar () {
		life = 10;
	}

	public virtual void Update () {
		speedShow = rigidbody.velocity.magnitude;
		if (speedShow > Controller.maxSpeed) {
			Controller.maxSpeed = speedShow;
		}
	}

	public virtual void GotShoot () {
		life -= 1;
		// The shared flag ensures only one score table is created per run.
		if (life < 1 && ! GamePlayController.scoreTable ) {
			GamePlayController.scoreTable = true;
			GameObject clone = (GameObject) Instantiate(scoreTable);
			clone.SendMessage("Crashed", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void Main () {
	}
}
