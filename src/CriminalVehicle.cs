/*
 * Drives a criminal vehicle that holds a band ahead of the player and can be blown up. Update
 * clamps its z against the player each frame and destroys it once it falls behind or gets too far
 * ahead. ExplosionLarge sets exploded, which freezes that logic. Start must find the object named
 * Player before Update runs.
 */
using UnityEngine;

[System.Serializable]
public class CriminalVehicle : MonoBehaviour {
	public Transform player;
	public float speed;
	public int life;
	public float distanceFromPlayer;
	public int lanes;
	public bool canExplode;
	public GameObject explosionSmall;
	public GameObject explosionLarge;
	public bool exploded;//impede laço explosão
	public CriminalVehicle () {
		speed = 4.0f;
		life = 10;
		distanceFromPlayer = 16;
		lanes = 12;
		canExplode = true;
	}

	public virtual void Start () {
		this.gameObject.name = "Criminal";
		player = GameObject.Find("Player").transform;
		// The integer range gives 1, 2 or 3: 1 keeps x, while 2 and 3 nudge it 0.06 left or right.
		var r = Random.Range(1, 4);
		if(r == 2){
			Vector3 position = this.transform.position;
			position.x = this.transform.position.x - 0.06f;
			this.transform.position = position;
		}else if (r == 3){
			Vector3 position = this.transform.position;
			position.x = this.transform.position.x + 0.06f;
			this.transform.position = position;
		}

	}

	public virtual void Update () {
		if (!exploded) {
			// Moves forward on its own z only while farther ahead than distanceFromPlayer;
			// otherwise it is snapped to that distance, so it never gets closer than 16 units by
			// default.
			if (this.transform.position.z > player.transform.position.z+distanceFromPlayer) {
			this.transform.Translate(new Vector3(0, 0, speed * Time.deltaTime));
			} else {
				Vector3 position = this.transform.position;
				position.z = player.transform.position.z+distanceFromPlayer;
				this.transform.position = position;
			}
			// Caps the lead: beyond 32 units it is pulled back to 31.
			if (this.transform.position.z > player.transform.position.z+32) {
			Vector3 position = this.transform.position;
			position.z = player.transform.position.z+31;
			this.transform.position = position;
			}
			if (this.transform.position.z <= player.transform.position.z-1 ) {
			UnityEngine.Object.Destroy(this.gameObject);
			}
			if (this.transform.position.z >= player.transform.position.z+80 ) {
			Destroy(this.gameObject);
			}
		}
	}

	public virtual void ExplosionSmall () {
		var clone = (GameObject) Instantiate(explosionSmall);
		Vector3 clonePosition = clone.transform.position;
		clonePosition.x = this.transform.position.x;
		clonePosition.z = this.transform.position.z;
		clone.transform.position = clonePosition;
	}

	public virtual void ExplosionLarge () {
		speed = 0;
		// canExplode makes the counter decrement and the large explosion happen once, even if this
		// is called again.
		if (canExplode) {
			GamePlayController.criminal-=1;
			var clone = (GameObject) Instantiate(explosionLarge);
			Vector3 clonePosition = clone.transform.position;
			clonePosition.x = this.transform.position.x;
			clonePosition.z = this.transform.position.z;
			clone.transform.position = clonePosition;
			canExplode = false;
			exploded = true;
		}
	}

	public virtual void Main () {
	}
}
