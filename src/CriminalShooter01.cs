/*
 * Switches the criminal shooter between firing and idle: each mode tells the bullet emitter
 * whether it may fire, plays the matching animation, and starts or stops this object's sound.
 */
using UnityEngine;

[System.Serializable]
public class CriminalShooter01 : MonoBehaviour {
	public AnimationClip idle;
	public AnimationClip shoot;
	public AudioClip weapon03;
	public GameObject bulletEmitterCriminal;
	public bool audioIsPlaying;
	private float time;
	private float turningTime;
	public CriminalShooter01 () {
		turningTime = 60;
	}

	public virtual void Start () {
	}

	public virtual void Shoot () {
		bulletEmitterCriminal.SendMessage("CanShoot", SendMessageOptions.DontRequireReceiver);
		this.animation.Play(shoot.name);
			// Repeated Shoot calls leave a playing sound running instead of restarting it.
			if (!this.audio.isPlaying) {
			this.audio.Play();
			}
	}

	public virtual void Idle () {
		bulletEmitterCriminal.SendMessage("CantShoot", SendMessageOptions.DontRequireReceiver);
		this.animation.Play(idle.name);
		this.audio.Stop();
	}

	public virtual void Main () {
	}
}
