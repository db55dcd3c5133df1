using UnityEngine;																			// required by everything
using System;

[System.Serializable]
public class SkidController : MonoBehaviour {												// the original (public) class must have the same name as the script (without extension)
	
    public float zRot;
    public float zRot2;
    public AudioClip skid;
	
	//---------------------------
	// <summary>
	// Private and public variables
	// </summary>
    static public float targetRot;
	//---------------------------
	
    // Use this for initialization
    public virtual void Start () {
	}
	
    // Update is called once per frame
    public virtual void Update () {
	    if(Controller.canPlay && PlayerCar.speedShow >= 40)
		{
	        // Tilt is scaled by 40, so an acceleration.y of 0.2 gives 8, past the ±5 threshold
	        // that starts the skid sound.
	        targetRot = Input.acceleration.y * 40;
	        if(targetRot >= 5)
			{
	          	if(audio.isPlaying == false)
				{
	          		audio.Play();
	  			}
	        }
	        if(targetRot <= -5)
			{
	          	if(audio.isPlaying == false)
				{
	          		audio.Play();
	  			}
	        }
	    }
	    // targetRot keeps its last value when play is paused or speed is low, so this check can
	    // still stop the sound.
	    if(targetRot >= -5.1f && targetRot <= 4.9f)
		{
	        audio.Stop();
	    }
	    // Below 40 the skid sound always stops, whatever the tilt.
	    if(PlayerCar.speedShow < 40)
		{
	        audio.Stop();
	    }
	}
	
    // Main
    public virtual void Main () {
	}
}
