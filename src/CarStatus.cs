using UnityEngine;																			// required by everything
using System;

[System.Serializable]
public class CarStatus : MonoBehaviour {													// the original (public) class must have the same name as the script (without extension)
	
    public int maxAcceleration = 100;
    public GUIStyle mainSkin;
    public int positionX = 1;
    public int positionY;
    public int SizeX = 100;
    public int SizeY = 16;
    public Texture StatusBar;
	
    // Use this for initialization
    public virtual void Start () {
	    GUI.depth = 0;
	}
	
    // Update is called once per frame
    public virtual void Update () {
	}
	
    public virtual void OnGUI () {
        if(Controller.showButtons)
		{
            // SizeX is never changed here, so the bar keeps its inspector width. The default 100
            // gives 220 pixels.
            GUI.Box(new Rect(positionX,positionY,SizeX*2.2f,SizeY),string.Empty,mainSkin);
        }
	}
	
    // Main
    public virtual void Main () {
	}
}
