/*
 * Shows lives times 1000, worked out once at Start; for example, 2 lives show 2000.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTableLives : MonoBehaviour {
	public ScoreTableLives () {
	}

	public virtual void Start () {
		Controller.livesMultiple = Controller.lives*1000;
	}

	public virtual void Update () {
		this.guiText.text = Controller.livesMultiple.ToString();
	}
	
	public virtual void Main () {
	}
}
