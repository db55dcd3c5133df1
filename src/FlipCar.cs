/*
 * Turns any object tagged Vehicle that enters the trigger to a yaw of 180 degrees, keeping its
 * other angles.
 */
using UnityEngine;

[System.Serializable]
public class FlipCar : MonoBehaviour
{
	
	public FlipCar () {}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Vehicle")
		{
			var startRotation = other.transform.eulerAngles;
			startRotation.y = 180;
			other.transform.eulerAngles = startRotation;
		}
	}
}
