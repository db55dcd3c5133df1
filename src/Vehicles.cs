/*
 * Drives a traffic car forward along local z at speed and picks lane targets from its spawn x. It
 * may switch lanes once when it nears the player, and removes itself outside a window around the
 * player. ExplosionSmall and ExplosionLarge receive messages from the bullet detectors.
 */
using UnityEngine;
[System.Serializable]
public class Vehicles : MonoBehaviour
{
	public Transform player;
	public float speed = 2;
	public bool canExplode = true;
	public GameObject explosionSmall;
	public GameObject explosionLarge;
	public GameObject less30;
	public int lanes = 12;
	public int position = 2;
	float position01 = 1;
	float position02 = 2;
	float turningSpeed = 0.4f;
	public bool canTurn = true;

	public Vehicles () {}

	public virtual void Start()
	{
		gameObject.name = "Vehicle";
		// Both bounds are 3, so speed always starts at 3.
		speed = UnityEngine.Random.Range(3, 3);
		player = GameObject.Find("Player").transform;
		// Range(1, 3) gives 1 or 2; a 2 nudges the spawn x left by 0.06.
		var positionRandom = UnityEngine.Random.Range(1, 3);
		if(positionRandom == 2)
		{
			var pos = transform.position;
			pos.x = transform.position.x - 0.06f;
			transform.position = pos;
		}
		else if(positionRandom == 3)
		{
			var pos = transform.position;
			pos.x = transform.position.x + 0.06f;
			transform.position = pos;
		}
		position = UnityEngine.Random.Range(1, 3);
		// A spawn x above 0.047 puts the car in lanes 34, with targets 0.47 and 0.99; otherwise it
		// is in lanes 12, with -0.91 and -0.39.
		if(!(transform.position.x <= 0.047f))
		{
			lanes = 34;
		}
		else
		{
			lanes = 12;
		}
		if(lanes == 12)
		{
			position01 = -0.91f;
			position02 = -0.39f;
		}
		if(lanes == 34)
		{
			position01 = 0.47f;
			position02 = 0.99f;
		}
	}

	public virtual void Update()
	{
		transform.Translate(new Vector3(0, 0, (speed * Time.deltaTime)));
		// Once the car is less than 6 units ahead of the player, it gets a single roll. Range(1,
		// 10) gives 1 to 9, and a 1 or 2 (2 in 9) toggles position.
		if(transform.position.z < (player.transform.position.z + 6) && canTurn == true)
		{
			canTurn = false;
			var valueToTurn = UnityEngine.Random.Range(1, 10);
			if(valueToTurn<3)
			{
				if(position == 1)
				{
					position = 2;
				}
				else
				{
					position = 1;
				}
			}
		}
		// Only cars in lanes 34 slide sideways; cars in lanes 12 keep their x even when position
		// changes.
		if(lanes == 34 && position == 1)
		{
			if(!(transform.position.x <= position01))
			{
				var pos = transform.position;
				pos.x = transform.position.x - turningSpeed * Time.deltaTime;
				transform.position = pos;
			}
		}
		else if(lanes == 34 && position == 2)
		{
			if(!(transform.position.x >= position02))
			{
				var pos = transform.position;
				pos.x = transform.position.x + turningSpeed * Time.deltaTime;
				transform.position = pos;
			}
		}
		// Cars at least 1 unit behind or 34 units ahead of the player are destroyed.
		if(transform.position.z <= (player.transform.position.z - 1))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if(transform.position.z >= (player.transform.position.z + 34))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void ExplosionSmall()
	{
		var clone = (GameObject)UnityEngine.Object.Instantiate(explosionSmall);
		var clonePosition = clone.transform.position;
		clonePosition.x = transform.position.x;
		clonePosition.z = transform.position.z;
		clone.transform.position = clonePosition;
	}

	/// <summary>
	/// Stops the car; canExplode lets repeated messages spawn only one large explosion.
	/// </summary>
	public virtual void ExplosionLarge()
	{
		speed = 0;
		if(canExplode == true)
		{
			var clone = (GameObject)UnityEngine.Object.Instantiate(explosionLarge);
			var clonePosition = clone.transform.position;
			clonePosition.x = transform.position.x;
			clonePosition.z = transform.position.z;
			clone.transform.position = clonePosition;
			canExplode = false;
		}
	}
}
