/*
 * Adds a component whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class EmptyBehaviour : MonoBehaviour
{
	
	public EmptyBehaviour () {}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
