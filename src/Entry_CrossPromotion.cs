using UnityEngine;																			// required by everything
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Entry_CrossPromotion : MonoBehaviour {											// the original (public) class must have the same name as the script (without extension)
	
	//---------------------------
	// <summary>
	// Private and public variables
	// </summary>
	//---------------------------
    static public bool canShow;
	//---------------------------
	
    // Use this for initialization
    public virtual IEnumerator Start () {
		// Keeps this object across scene loads, so the delay below runs only once.
		DontDestroyOnLoad(transform.gameObject);
		canShow = false;
		// canShow is static and stays false for the first 8 seconds after Start.
		yield return new WaitForSeconds(8);
		canShow = true;
	}
	
    // Update is called once per frame
    public virtual void Update () {
	}
	
    // Main
    public virtual void Main () {
	}
}
