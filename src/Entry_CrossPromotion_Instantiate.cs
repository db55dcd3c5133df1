using UnityEngine;																			// required by everything
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Entry_CrossPromotion_Instantiate : MonoBehaviour {								// the original (public) class must have the same name as the script (without extension)
	
	public GameObject entry_CrossPromotion_01;
	
    // Use this for initialization
    public virtual IEnumerator Start () {
		// Waits one second, then spawns the banner prefab once.
		yield return new WaitForSeconds(1);
		Instantiate(entry_CrossPromotion_01);
	}
	
    // Main
    public virtual void Main () {
	}
}
