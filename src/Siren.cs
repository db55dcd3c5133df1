using UnityEngine;

/// <summary>
/// The police siren of each level, silenced by the score table.
/// </summary>
[System.Serializable]
public class Siren : MonoBehaviour {

	public virtual void Start () {
		audio.Play();
	}

	public virtual void SirenStop () {
		audio.Stop();
	}

	public virtual void Main () {
	}
}
