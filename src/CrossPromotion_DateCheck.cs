using UnityEngine;																			// required by everything
using System;

[System.Serializable]
public class CrossPromotion_DateCheck : MonoBehaviour {										// the original (public) class must have the same name as the script (without extension)
	
	public string text;
	public string day;
	public string month;
	public string year;
	public int startDay = 11;
	public int startMonth = 11;
	public int startYear = 1111;

    // Use this for initialization
    public virtual void Start () {
	}
	
    // Update is called once per frame
    public virtual void Update () {
		// The "dd", "MM" and "yyyy" formats always give digits, so the Parse calls below get
		// numeric strings.
		day = DateTime.Now.ToString("dd");
		month = DateTime.Now.ToString("MM");
		year = DateTime.Now.ToString("yyyy");
		
		int tDay = int.Parse(day);
		int tMonth = int.Parse(month);
		int tYear = int.Parse(year);
		
		// Dates are packed as yyyymmdd so a plain integer comparison is chronological. For
		// example, the defaults 1111/11/11 give 11111111.
		if(tYear * 10000 + tMonth * 100 + tDay >= startYear * 10000 + startMonth * 100 + startDay)
		{
			
		}
		else
		{
			// Before the start date the object removes itself.
			Destroy(gameObject);	
		}
		
	}
	
    // Main
    public virtual void Main () {
	}
}
