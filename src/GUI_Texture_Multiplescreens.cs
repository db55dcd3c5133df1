using UnityEngine;

[System.Serializable]
public class GUI_Texture_Multiplescreens : MonoBehaviour {
	public GUIStyle style_1 = new GUIStyle();

	public virtual void Main () {
	}
}
