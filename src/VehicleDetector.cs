/*
 * On trigger entry, a Vehicle ahead in z passes its Vehicles speed to the parent's Vehicles so the
 * parent matches its pace. A RoadBlock sets the parent's speed to 0.
 */
using UnityEngine;
[System.Serializable]
public class VehicleDetector : MonoBehaviour
{
	public VehicleDetector () {}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Vehicle")
		{
			if(other.transform.position.z > transform.parent.position.z)
			{
				((Vehicles)transform.parent.GetComponent(typeof(Vehicles))).speed = ((Vehicles)other.GetComponent(typeof(Vehicles))).speed;
			}
		}
		if(other.tag == "RoadBlock")
		{
			((Vehicles)transform.parent.GetComponent(typeof(Vehicles))).speed = 0;
		}
	}
}
