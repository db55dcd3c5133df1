/*
 * Steers a criminal vehicle between two lanes. When another Vehicle ahead of the parent sits in
 * the trigger, position toggles between 1 and 2. Update then slides the parent's x toward
 * position01 or position02 at turningSpeed while tilting CriminalCarHolder's yaw. After each
 * switch, the stay flag blocks further toggles for 0.5 seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class VehicleDetectorCriminal : MonoBehaviour
{
	public int lanes = 2;
	public int position = 2;
	float position01 = 1;
	float position02 = 2;
	public float turningSpeed = 4;
	bool canTurn = true;
	float time = 0;
	float turningTime = 60;
	public GameObject CriminalCarHolder;
	public AnimationClip turnRight;
	public AnimationClip turnLeft;
	public bool stay = false;
	
	public VehicleDetectorCriminal () {}

	public virtual void Start()
	{
		lanes = ((CriminalVehicle)transform.parent.GetComponent(typeof(CriminalVehicle))).lanes;
		// Only lanes values 12 and 34 set the lane x coordinates; any other value keeps the
		// defaults 1 and 2.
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

	/// <summary>
	/// Unity runs this handler as a coroutine, so the 0.5-second wait does not stall physics while
	/// stay remains true.
	/// </summary>
	public virtual IEnumerator  OnTriggerStay(Collider other)
	{
		if(other.tag == "Vehicle" && stay == false)
		{
			if(other.transform.position.z > transform.parent.position.z)
			{
				if(position == 2)
				{
					position = 1;
					time = 0;
					stay = true;
					yield return new WaitForSeconds(0.5f);
					stay = false;
				}
				else
				{
					time = 0;
					position = 2;
					stay = true;
					yield return new WaitForSeconds(0.5f);
					stay = false;
				}
			}
		}
		if(other.tag == "RoadBlock")
		{
			((Vehicles)transform.parent.GetComponent(typeof(Vehicles))).speed = 0;
		}
	}

	public virtual void Update()
	{
		// Position 1 moves left until x reaches position01, leaning to -5 degrees; the return
		// skips the straightening branch below.
		if(position == 1 && !(transform.parent.position.x <= position01))
		{
			var pos = transform.parent.position;
			pos.x = transform.parent.position.x - turningSpeed * Time.deltaTime;
			transform.parent.position = pos;
			var angles = CriminalCarHolder.transform.eulerAngles;
			angles.y = -5;
			CriminalCarHolder.transform.eulerAngles = angles;
			return;
		}
		// Position 2 moves right until x reaches position02, leaning to 5 degrees; once a lane is
		// reached, the else resets yaw to 0.
		if(position == 2 && !(transform.parent.position.x >= position02))
		{
			var pos = transform.parent.position;
			pos.x = transform.parent.position.x + turningSpeed * Time.deltaTime;
			transform.parent.position = pos;
			var angles = CriminalCarHolder.transform.eulerAngles;
			angles.y = 5;
			CriminalCarHolder.transform.eulerAngles = angles;
		}
		else
		{
			var angles = CriminalCarHolder.transform.eulerAngles;
			angles.y = 0;
			CriminalCarHolder.transform.eulerAngles = angles;
		}
	}
}
