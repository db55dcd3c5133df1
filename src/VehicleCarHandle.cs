/*
 * Adds a component whose Update is empty and does nothing.
 */
using UnityEngine;

[System.Serializable]
public class VehicleCarHandle : MonoBehaviour
{
	
	public VehicleCarHandle () {}

	public virtual void Update()
	{
	}
}
