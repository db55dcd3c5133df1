using UnityEngine;

/// <summary>
/// A button in style_1 over a rect given as parts of the screen, so it fits every screen size. A
/// press sends Button to this object.
/// </summary>
[System.Serializable]
public class GUI_Texture_Multiplescreens : MonoBehaviour {
	public GUIStyle style_1 = new GUIStyle();
	public float positionX = 0.25f;
	public float positionY = 0.25f;
	public float sizeX = 0.5f;
	public float sizeY = 0.5f;

	public virtual void OnGUI () {
		if (GUI.Button(new Rect(positionX * Screen.width, positionY * Screen.height, sizeX * Screen.width, sizeY * Screen.height), string.Empty, style_1)) {
			SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void Main () {
	}
}
