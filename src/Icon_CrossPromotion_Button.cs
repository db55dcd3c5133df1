/*
 * Downloads one of three promotional images, chosen by a random 1 to 3, and shows it as the
 * GUI_Texture_Multiplescreens background, then starts loading the text file with the same number.
 * Button plays a sound, clears Controller.showingQuestion, and opens that text as a link once it
 * has loaded and passes IsWebLink. The object stays in place after a click, so Button can be
 * pressed again.
 */
using UnityEngine;																			// required by everything
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Icon_CrossPromotion_Button : MonoBehaviour {									// the original (public) class must have the same name as the script (without extension)
	
	public Texture crosspromotion_image;
	/// <summary>
	/// urlimage is static, so every instance shares it and the last Start to run overwrites it.
	/// </summary>
	static public string urlimage;
	static public Texture texture;
	public string urltext;
	public WWW w;
	
    // Use this for initialization
    public virtual IEnumerator Start () {
		
			int random = UnityEngine.Random.Range(1,4);
			
			if(random == 1)
			urlimage = "http://www.welrotra.example/CrossPromotion_Icon_Image_01.png";
			if(random == 2)
			urlimage = "http://www.welrotra.example/CrossPromotion_Icon_Image_02.png";
			if(random == 3)
			urlimage = "http://www.welrotra.example/CrossPromotion_Icon_Image_03.png";
			
			WWW www = new WWW(urlimage);
			yield return www;
			
			crosspromotion_image = www.texture;
			
		((GUI_Texture_Multiplescreens)GetComponent(typeof(GUI_Texture_Multiplescreens))).style_1.normal.background = (Texture2D)crosspromotion_image;	
		
	if(random == 1)
	urltext = "http://www.welrotra.example/CrossPromotion_Text_01.txt";
	if(random == 2)
	urltext = "http://www.welrotra.example/CrossPromotion_Text_02.txt";
	if(random == 3)
	urltext = "http://www.welrotra.example/CrossPromotion_Text_03.txt";
		
		w = new WWW(urltext);
	}
	
    // Update is called once per frame
    public virtual void Update () {
	}

	public virtual void Button () {
		audio.Play();
		Controller.showingQuestion = false;
		string link = w != null && w.isDone ? w.text : null;
		if(IsWebLink(link))
		Application.OpenURL(link);
	}
	
	/// <summary>
	/// Accepts only absolute http or https URIs, after trimming whitespace such as a trailing
	/// newline in the downloaded text.
	/// </summary>
	private static bool IsWebLink(string link) {
		Uri uri;
		return link != null
			&& Uri.TryCreate(link.Trim(), UriKind.Absolute, out uri)
			&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
	}
	
    // Main
    public virtual void Main () {
	}
}
