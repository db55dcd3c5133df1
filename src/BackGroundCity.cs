/*
 * Pins this backdrop viewFar units ahead of the player along z each frame, leaving x and y where
 * they were placed.
 */
using UnityEngine;

[System.Serializable]
public class BackGroundCity : MonoBehaviour {
	public Transform player;
	public int viewFar;
	public BackGroundCity () {
		viewFar = 40;
	}

	public virtual void Start () {
		player = GameObject.Find("Player").transform;
	}

	public virtual void Update () {
		Vector3 position = this.transform.position;
		position.z=player.transform.position.z+viewFar;
		this.transform.position = position;
	}
	
	public virtual void Main () {
	}
}
