/*
 * On a release over its GUI texture, spawns the ad and loading objects, plays a click and destroys
 * its parent, taking this button with it so it acts once.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableButtonNextLevel : MonoBehaviour {
	public GameObject ShowAds;
	public GameObject BackGroundLoading;
	public ScoreTableButtonNextLevel () {
	}

	public virtual void Update () {
		if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition) ) {
			UnityEngine.Object.Instantiate(ShowAds);
			this.audio.Play();
			UnityEngine.Object.Instantiate(BackGroundLoading);
			UnityEngine.Object.Destroy(this.transform.parent.gameObject);
		}
	}
	
	public virtual void Main () {
	}
}
