/*
 * Result screen that plays a sound and spawns the overlays for a won, crashed or timed-out level,
 * updating the shared Controller counters. Start separately waits a second, then stops the siren
 * and the player's sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable : MonoBehaviour {
	public GameObject wordings;
	public GameObject nextLevel;
	public GameObject restart;
	public GameObject crashed;
	public GameObject gameOver;
	public GameObject levelComplete;
	public GameObject levelFailed;
	public GameObject youNeed;
	public GameObject youNeedShow;
	public GameObject timesUp;
	public AudioClip finishedWin;
	public AudioClip finishedLo;
	public Transform player;
	public GameObject musicPlayer;
	public GameObject SirenObject;
	public ScoreTable () {
	}

	public virtual IEnumerator Start () {
		yield return  new WaitForSeconds(1);
		player = GameObject.Find("Player").transform;
		SirenObject = GameObject.Find("Siren");
		SirenObject.SendMessage("SirenStop", SendMessageOptions.DontRequireReceiver);
		player.audio.Stop();
	}

	public virtual IEnumerator Finished () {
		// The level is advanced at once, before the overlays appear 0.4 seconds later.
		++ Controller.level;
		Controller.showButtons = false;
		this.audio.PlayOneShot(finishedWin);
		yield return  new WaitForSeconds(0.4f);
		Controller.canPlay = false;
		UnityEngine.Object.Instantiate(wordings);
		UnityEngine.Object.Instantiate(levelComplete);
		UnityEngine.Object.Instantiate(nextLevel);
	}

	public virtual IEnumerator Crashed () {
		Controller.score = 0;
		Controller.canPlay = false;
		this.audio.PlayOneShot(finishedLo);
		// With lives left, one is spent and the restart button shows; for example, lives 1 becomes
		// 0, and the next crash takes the else branch.
		if (Controller.lives > 0 ) {
			-- Controller.lives;
			UnityEngine.Object.Instantiate(restart);
			yield return  new WaitForSeconds(0.8f);
			UnityEngine.Object.Instantiate(crashed);
		} else {
			Controller.level = 1;
			Controller.lives = 3;
			Controller.score = 0;
			yield return  new WaitForSeconds(0.8f);
			UnityEngine.Object.Instantiate(gameOver);
		}
	}

	/// <summary>
	/// Same flow as Crashed, with the times-up overlay instead of the crashed one.
	/// </summary>
	public virtual IEnumerator TimesUp () {
		Controller.canPlay = false;
		this.audio.PlayOneShot(finishedLo);
		Controller.score = 0;
		if (Controller.lives > 0 ) {
			-- Controller.lives;
			UnityEngine.Object.Instantiate(restart);
			yield return  new WaitForSeconds(0.8f);
			UnityEngine.Object.Instantiate(timesUp);
		} else {
			Controller.level = 1;
			Controller.lives = 3;
			Controller.score = 0;
			yield return  new WaitForSeconds(0.8f);
			UnityEngine.Object.Instantiate(gameOver);
		}
	}

	public virtual void Main () {
	}
}
