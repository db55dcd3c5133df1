/*
 * Runs the shop's buy button for the currently selected player entry. Every frame Update moves the
 * button depending on whether the matching item flag is 1 or 0. A click is caught both by a
 * GUI-texture hit test in Update and by OnMouseDown, and both run the same purchase rules. A
 * purchase subtracts the price from Controller.totalMoney, sets the item flag to 1, writes both to
 * PlayerPrefs and plays this object's audio; when money falls short for an unowned item, the
 * NotEnough prefab is spawned. Player 1 has no purchase branch, so only its position is handled.
 */
using System;

[System.Serializable]
public class ButtonBuy : UnityEngine.MonoBehaviour {
	/// <summary>
	/// X used when the selected item is owned; a GUITexture is placed in viewport coordinates, so 2
	/// lies past the right edge of the screen.
	/// </summary>
	public int positionOpen = 2;
	/// <summary>
	/// X used while the item is still locked, keeping the button inside the viewport.
	/// </summary>
	public float positionLocked = 0.89f;
	/// <summary>
	/// Prefab spawned as the not-enough-money message.
	/// </summary>
	public UnityEngine.GameObject NotEnough;
	
	/// <summary>
	/// Each block checks the item flag for exactly 0 or 1; any other flag value leaves the button
	/// where it is.
	/// </summary>
	public void Update () {
		// Player values outside 1 to 6 match no block, so the button keeps its last position.
		if (Controller.player == 1) {
			if (Controller.item01 == 1) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionOpen;
				transform.position = pos;
			}
			if (Controller.item01 == 0) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionLocked;
				transform.position = pos;
			}
		}
		if (Controller.player == 2) {
			if (Controller.item02 == 1) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionOpen;
				transform.position = pos;
			}
			if (Controller.item02 == 0) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionLocked;
				transform.position = pos;
			}
		}
		if (Controller.player == 3) {
			if (Controller.item03 == 1) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionOpen;
				transform.position = pos;
			}
			if (Controller.item03 == 0) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionLocked;
				transform.position = pos;
			}
		}
		if (Controller.player == 4) {
			if (Controller.item04 == 1) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionOpen;
				transform.position = pos;
			}
			if (Controller.item04 == 0) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionLocked;
				transform.position = pos;
			}
		}
		if (Controller.player == 5) {
			if (Controller.item05 == 1) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionOpen;
				transform.position = pos;
			}
			if (Controller.item05 == 0) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionLocked;
				transform.position = pos;
			}
		}
		if (Controller.player == 6) {
			if (Controller.item06 == 1) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionOpen;
				transform.position = pos;
			}
			if (Controller.item06 == 0) {
				UnityEngine.Vector3 pos = transform.position;
				pos.x = positionLocked;
				transform.position = pos;
			}
		}
		// Mouse button-up inside the GUI texture counts as a click; HitTest takes the screen-space
		// mouse position.
		if (UnityEngine.Input.GetMouseButtonUp (0) && guiTexture.HitTest (UnityEngine.Input.mousePosition)) {
			// Example: totalMoney 500 and item02Price 300 give totalMoney 200 and item02 1, both
			// saved.
			if (Controller.player == 2 && Controller.totalMoney >= Controller.item02Price) {
				Controller.totalMoney = Controller.totalMoney - Controller.item02Price;
				Controller.item02 = 1;
				// The item flag and the new balance are written together so the stored prefs agree
				// with each other across sessions.
				UnityEngine.PlayerPrefs.SetInt ("item02", Controller.item02);
				UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
				this.audio.Play ();
			}
			// This check runs after the purchase step, so a just-bought item already has flag 1
			// and gets no message; with 100 money and a price of 300 the first branch is skipped
			// and NotEnough appears.
			if (Controller.player == 2 && Controller.totalMoney <= Controller.item02Price && Controller.item02 == 0) {
				UnityEngine.Object.Instantiate (this.NotEnough);
			}
			// Players 3 to 6 repeat the same pair of checks with their own flag, price and prefs
			// key.
			if (Controller.player == 3 && Controller.totalMoney >= Controller.item03Price) {
				Controller.totalMoney = Controller.totalMoney - Controller.item03Price;
				Controller.item03 = 1;
				UnityEngine.PlayerPrefs.SetInt ("item03", Controller.item03);
				UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
				this.audio.Play ();
			}
			if (Controller.player == 3 && Controller.totalMoney <= Controller.item03Price && Controller.item03 == 0) {
				UnityEngine.Object.Instantiate (this.NotEnough);
			}
			if (Controller.player == 4 && Controller.totalMoney >= Controller.item04Price) {
				Controller.totalMoney = Controller.totalMoney - Controller.item04Price;
				Controller.item04 = 1;
				UnityEngine.PlayerPrefs.SetInt ("item04", Controller.item04);
				UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
				this.audio.Play ();
			}
			if (Controller.player == 4 && Controller.totalMoney <= Controller.item04Price && Controller.item04 == 0) {
				UnityEngine.Object.Instantiate (this.NotEnough);
			}
			if (Controller.player == 5 && Controller.totalMoney >= Controller.item05Price) {
				Controller.totalMoney = Controller.totalMoney - Controller.item05Price;
				Controller.item05 = 1;
				UnityEngine.PlayerPrefs.SetInt ("item05", Controller.item05);
				UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
				this.audio.Play ();
			}
			if (Controller.player == 5 && Controller.totalMoney <= Controller.item05Price && Controller.item05 == 0) {
				UnityEngine.Object.Instantiate (this.NotEnough);
			}
			// Prices come from Controller fields such as item06Price, so changing a price needs no
			// edit here.
			if (Controller.player == 6 && Controller.totalMoney >= Controller.item06Price) {
				Controller.totalMoney = Controller.totalMoney - Controller.item06Price;
				Controller.item06 = 1;
				UnityEngine.PlayerPrefs.SetInt ("item06", Controller.item06);
				UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
				this.audio.Play ();
			}
			if (Controller.player == 6 && Controller.totalMoney <= Controller.item06Price && Controller.item06 == 0) {
				UnityEngine.Object.Instantiate (this.NotEnough);
			}
		}
	}
	
	/// <summary>
	/// Unity calls this on a mouse press over this object's GUI element or collider; it repeats the
	/// purchase rules from Update's click branch without the position updates.
	/// </summary>
	public void OnMouseDown () {
		// Same order as in Update: purchase first, then the not-enough check, for each player in
		// turn.
		if (Controller.player == 2 && Controller.totalMoney >= Controller.item02Price) {
			Controller.totalMoney = Controller.totalMoney - Controller.item02Price;
			Controller.item02 = 1;
			UnityEngine.PlayerPrefs.SetInt ("item02", Controller.item02);
			UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
			this.audio.Play ();
		}
		if (Controller.player == 2 && Controller.totalMoney <= Controller.item02Price && Controller.item02 == 0) {
			UnityEngine.Object.Instantiate (this.NotEnough);
		}
		if (Controller.player == 3 && Controller.totalMoney >= Controller.item03Price) {
			Controller.totalMoney = Controller.totalMoney - Controller.item03Price;
			Controller.item03 = 1;
			UnityEngine.PlayerPrefs.SetInt ("item03", Controller.item03);
			UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
			this.audio.Play ();
		}
		if (Controller.player == 3 && Controller.totalMoney <= Controller.item03Price && Controller.item03 == 0) {
			UnityEngine.Object.Instantiate (this.NotEnough);
		}
		if (Controller.player == 4 && Controller.totalMoney >= Controller.item04Price) {
			Controller.totalMoney = Controller.totalMoney - Controller.item04Price;
			Controller.item04 = 1;
			UnityEngine.PlayerPrefs.SetInt ("item04", Controller.item04);
			UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
			this.audio.Play ();
		}
		if (Controller.player == 4 && Controller.totalMoney <= Controller.item04Price && Controller.item04 == 0) {
			UnityEngine.Object.Instantiate (this.NotEnough);
		}
		if (Controller.player == 5 && Controller.totalMoney >= Controller.item05Price) {
			Controller.totalMoney = Controller.totalMoney - Controller.item05Price;
			Controller.item05 = 1;
			UnityEngine.PlayerPrefs.SetInt ("item05", Controller.item05);
			UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
			this.audio.Play ();
		}
		if (Controller.player == 5 && Controller.totalMoney <= Controller.item05Price && Controller.item05 == 0) {
			UnityEngine.Object.Instantiate (this.NotEnough);
		}
		if (Controller.player == 6 && Controller.totalMoney >= Controller.item06Price) {
			Controller.totalMoney = Controller.totalMoney - Controller.item06Price;
			Controller.item06 = 1;
			UnityEngine.PlayerPrefs.SetInt ("item06", Controller.item06);
			UnityEngine.PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
			this.audio.Play ();
		}
		if (Controller.player == 6 && Controller.totalMoney <= Controller.item06Price && Controller.item06 == 0) {
			UnityEngine.Object.Instantiate (this.NotEnough);
		}
	}
}
