using UnityEngine;

[System.Serializable]
public class PlayerCar : MonoBehaviour {
	public static float speedShow;

	public virtual void Main () {
	}
}
