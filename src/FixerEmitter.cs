/*
 * Spawns the fixer prefab at this object's x and z after a random 10 to 14 second wait, then
 * restarts the wait, so spawns repeat while this object runs.
 */
using System;

[System.Serializable]
public class FixerEmitter : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject fixer;
	float interval = 4F;
	
	public System.Collections.IEnumerator Start() {
		interval = UnityEngine.Random.Range (10f, 14f);
		yield return new UnityEngine.WaitForSeconds(interval);
		Emitter ();
	}
	
	public void Emitter () {
		UnityEngine.GameObject instance = (UnityEngine.GameObject) UnityEngine.Object.Instantiate (fixer);
		UnityEngine.Vector3 pos = instance.transform.position;
		pos.x = transform.position.x;
		pos.z = transform.position.z;
		instance.transform.position = pos;
		StartCoroutine (Start ());
	}
}
