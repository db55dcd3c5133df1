/*
 * Submits the current Controller.score to the leaderboard and then opens it, from either a release
 * over the GUI texture or a collider click.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableButtonRanking : MonoBehaviour {
	public ScoreTableButtonRanking () {
	}

	public virtual void Update () {
		if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition) ) {
			this.audio.Play();
			// The score goes in before the board is shown.
			GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID",Controller.score);
        	GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");

		}
	}

	public virtual void OnMouseDown () {
		this.audio.Play();
		GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID",Controller.score);
        GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
	}
	
	public virtual void Main () {
	}
}
