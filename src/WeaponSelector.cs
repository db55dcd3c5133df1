/*
 * Lets a GUI-texture button cycle the shared Controller.weapon through 1, 2 and 3. Start waits 0.1
 * seconds, looks up the bullet emitter and three weapon objects by name, and forces weapon 2. Each
 * switch, whether by a click in Update or by a WeaponUpdate message, sets the button texture and
 * sends WeaponUpdate to the bullet emitter. It also sends WeaponEnable to the chosen weapon object
 * and WeaponDisable to the other two. The messages carry no argument; the new number is held only
 * in Controller.weapon.
 */
using System;

[System.Serializable]
public class WeaponSelector : UnityEngine.MonoBehaviour {
	/// <summary>
	/// The weapon object and emitter fields are overwritten by name lookups in Start, so inspector
	/// values only matter during the first 0.1 seconds.
	/// </summary>
	public UnityEngine.GameObject weapon01Object;
	public UnityEngine.GameObject weapon02Object;
	public UnityEngine.GameObject weapon03Object;
	public UnityEngine.Texture weapon01Texture;
	public UnityEngine.Texture weapon02Texture;
	public UnityEngine.Texture weapon03Texture;
	public UnityEngine.GameObject bulletEmitter;
	
	public System.Collections.IEnumerator Start() {
		yield return new UnityEngine.WaitForSeconds(0.1f);
		((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon02Texture;
		// Find returns null when no active object has the name, and the later SendMessage calls on
		// that field would then throw.
		bulletEmitter = UnityEngine.GameObject.Find ("BulletEmitter");
		weapon01Object = UnityEngine.GameObject.Find ("Weapon01");
		weapon02Object = UnityEngine.GameObject.Find ("Weapon02");
		weapon03Object = UnityEngine.GameObject.Find ("Weapon03");
		// Resets the weapon to 2 whatever value the static Controller.weapon kept from earlier.
		WeaponUpdate02 ();
	}
	
	public void Update () {
		// Mouse button-up inside the GUI texture counts as a click.
		if (UnityEngine.Input.GetMouseButtonUp (0) && guiTexture.HitTest (UnityEngine.Input.mousePosition)) {
			// The else-if chain advances exactly one step per click: 1 goes to 2, 2 to 3, 3 back
			// to 1; any other value matches no branch and nothing changes.
			if (Controller.weapon == 1) {
				Controller.weapon = 2;
				((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon02Texture;
				// The emitter is told before the weapon objects are switched; every message uses
				// DontRequireReceiver, so a target without the method is skipped silently.
				bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon01Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon02Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon03Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
			else if (Controller.weapon == 2) {
				Controller.weapon = 3;	
				((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon03Texture;
				bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);	
				weapon01Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon02Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon03Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
			else if (Controller.weapon == 3) {
				Controller.weapon = 1;
				((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon01Texture;
				bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);	
				weapon01Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon02Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
				weapon03Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	/// <summary>
	/// Same one-step cycle as a click, for callers that send the WeaponUpdate message to this
	/// object.
	/// </summary>
	public void WeaponUpdate () {
		if (Controller.weapon == 1) {
			Controller.weapon = 2;
			((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon02Texture;
			bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon01Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon02Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon03Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
		else if (Controller.weapon == 2) {
			Controller.weapon = 3;	
			((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon03Texture;
			bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);	
			weapon01Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon02Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon03Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
		else if (Controller.weapon == 3) {
			Controller.weapon = 1;
			((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon01Texture;
			bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);	
			weapon01Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon02Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon03Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
		}
	
	/// <summary>
	/// Unlike WeaponUpdate, this sets weapon 2 directly instead of advancing from the current
	/// value.
	/// </summary>
	public void WeaponUpdate02 () {
			Controller.weapon = 2;
			((UnityEngine.GUITexture)(this.GetComponent(typeof(UnityEngine.GUITexture)))).texture = weapon02Texture;
			bulletEmitter.SendMessage ("WeaponUpdate", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon01Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon02Object.SendMessage ("WeaponEnable", UnityEngine.SendMessageOptions.DontRequireReceiver);
			weapon03Object.SendMessage ("WeaponDisable", UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
}
