using UnityEngine;

/// <summary>
/// The music of the menu and each level: plays only while the sound is on.
/// </summary>
[System.Serializable]
public class MusicPlayer : MonoBehaviour {

	// The setting chosen in the menu holds in every scene.
	public virtual void Start () {
		if (Controller.sound == 1) {
			audio.Play();
		}
	}

	public virtual void Play () {
		audio.Play();
	}

	public virtual void Stop () {
		audio.Stop();
	}

	public virtual void Main () {
	}
}
