using UnityEngine;																			// required by everything
using System;

[System.Serializable]
public class VehicleCar : MonoBehaviour {													// the original (public) class must have the same name as the script (without extension)
	
    public WheelCollider FrontLeftWheel;													// wheels that get motor torque
    public WheelCollider FrontRightWheel;													// wheels that get motor torque
    public bool brake;																		// For brake
    public float EngineTorque = 2000; 														// Motor Torque
    public float mph;																		// Miles Per Hours
    public float maxMph = 20; 																// Max Miles Per Hour

    // Use this for initialization
    public virtual void Start () {
        // Adding a zero vector leaves the centre of mass unchanged; change this offset to shift
        // it.
        rigidbody.centerOfMass = rigidbody.centerOfMass + new Vector3(0,0,0);
	}
	
    //Update is called once per frame
    public virtual void Update () {
	    // This is the raw velocity magnitude in world units per second. No conversion to miles per
	    // hour is applied.
	    mph = rigidbody.velocity.magnitude;													// Miles per hour equals rigidbody velocity.magnitude
	    FrontLeftWheel.motorTorque = EngineTorque;											// Front Wheels get motor torque
	    FrontRightWheel.motorTorque = EngineTorque;											// Front Wheels get motor torque
	    if(mph <= maxMph && brake == false)													// If Miles per hour is less than or equal to maximum miles per hour and brake equals false
		{
	        FrontLeftWheel.motorTorque = EngineTorque;										// Front Wheels get motor torque                                                                    
	        FrontRightWheel.motorTorque = EngineTorque;										// Front Wheels get motor torque                                                                    
	    }
	    // At or above maxMph, drive is cut and the brakes are set to 700. This overrides the
	    // torque set above in the same frame.
	    if(mph >= maxMph)																	// if miles per hour is greater than or equal to maximum
		{
	        FrontLeftWheel.motorTorque = 0;													// Front Wheels get no motor torque
	        FrontRightWheel.motorTorque = 0;												// Front Wheels get no motor torque
	        FrontLeftWheel.brakeTorque = 700;												// Front Wheels get brake torque
	        FrontRightWheel.brakeTorque = 700;												// Front Wheels get brake torque
	    }
	    // When the brake is on below 2, neither branch runs, so brake torque keeps whatever value
	    // it had last frame.
	    if(brake && mph >= 2)																// if bool brake equals true and miles per hour is greater than or equal to 2
		{
	        FrontLeftWheel.brakeTorque = 700;												// Front Wheels get brake torque
	        FrontRightWheel.brakeTorque = 700;												// Front Wheels get brake torque
	    }else if(mph <= maxMph && brake == false)											// if miles per hour is less than or equal to maximum miles per hour and brake equals false
		{
	        FrontLeftWheel.brakeTorque = 0;													// Front Wheels get no brake torque
	        FrontRightWheel.brakeTorque = 0;												// Front Wheels get no brake torque
	    }
	}
	
    //Main
    public virtual void Main () {
	}
}
