using UnityEngine;																			// required by everything
using System;

[System.Serializable]
public class TopSpeedStatus : MonoBehaviour {												// the original (public) class must have the same name as the script (without extension)
	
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
		// The bar width depends on the selected car, 1 to 6. Any other value keeps the last SizeX.
		if(Controller.player == 1){SizeX = 72;}
		if(Controller.player == 2){SizeX = 75;}
		if(Controller.player == 3){SizeX = 71;}
		if(Controller.player == 4){SizeX = 89;}
		if(Controller.player == 5){SizeX = 94;}
		if(Controller.player == 6){SizeX = 100;}
		
	}
	
    public virtual void OnGUI () {
        if(Controller.showButtons)
		{
            // The drawn width is SizeX * 2.2, so car 6 gives 100 * 2.2 = 220 pixels.
            GUI.Box(new Rect(positionX,positionY,SizeX*2.2f,SizeY),string.Empty,mainSkin);
        }
	}
	
    // Main
    public virtual void Main () {
	}
}
