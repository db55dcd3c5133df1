using UnityEngine;																			// required by everything
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class LevelDestructor : MonoBehaviour {												// the original (public) class must have the same name as the script (without extension)
	
    public virtual IEnumerator OnTriggerExit (Collider other) {
		if(other.tag == "Player")
		{
			// The section is kept for one second after the player leaves, then its parent is
			// removed.
			yield return new WaitForSeconds(1);
			Destroy (transform.parent.gameObject);
		}
    }
	
    // Main
    public virtual void Main () {
	}
}
