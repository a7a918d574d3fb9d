using System.Collections.Generic;
using UnityEngine;

public class ADrev : MonoBehaviour
{
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>() {
		{ "Android", "YOUR_REVMOB_APP_ID" }
	};
	
	public RevMob revmob;
	public RevMobBanner banner;
	
	void Awake ()
	{
		// The session and banner are created in Awake so they exist before Start shows them.
		revmob = RevMob.Start (REVMOB_APP_IDS, "Ads"); //Start RevMob session and cache fullscreen ad
		banner = revmob.CreateBanner (RevMob.Position.BOTTOM, Screen.width/2 - 50, 0, 350, 50); //Creation of a new banner
	}
	
	void Start ()
	{
		revmob.ShowFullscreen ();
		banner.Show();
	}
	
	
	void Update ()
	{

	}
}
