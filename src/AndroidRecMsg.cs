/*
 * Receives plain string messages from the Android side and routes them. Interstitial outcomes
 * release the pending Ads.action, while reward and purchase messages go to
 * GameInterface.gameInterface. Start registers a GameImp as that interface, so it must run before
 * any reward or pay message arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class AndroidRecMsg : MonoBehaviour {
    public static string AdmobFullOpened = "AdmobFullOpened";
    public static string NotAdmobFull = "NotAdmobFull";
    public static string AdmobReward = "AdmobReward";
    public static string UnityAdsReward = "UnityAdsReward";
    public static string ChartboostAdsReward = "ChartboostAdsReward";
	public static string AdLoaded = "AdAdmobLoaded";
	public static string NoAdLoaded = "NoAdmobAdLoaded";
    static Dictionary<string, int> dic;

    // Use this for initialization
    void Start () {
        GameImp gameImp = new GameImp();
        gameImp.SetInterface(gameImp);
	}
	
	public void ReceiveFromAndroid(string str)
    {
		switch(str)
		{
		    case "AdmobFullOpened":
			    // Acts only if the timeout has not already fired, so the continuation is not run
			    // twice.
			    if(Ads.bShowAdmobIng)
				{
				    Ads.bShowAdmobIng = false;
                    if(Ads.action!=null)
			    	{
						Ads.action();
				    }
					Ads.action = null;
				}
				break;
				
			case "NotAdmobFull":
			    // A failed show releases the continuation at once; clearing the flag also ends the
			    // timeout loop.
			    Ads.bShowAdmobIng = false;
				if(Ads.action!=null)
				{
				    Ads.action();
				}
				Ads.action = null;
				break;
				
			case "AdmobReward":
			    GameInterface.gameInterface.Reward(str);
				break;
				
			case "UnityAdsReward":
				GameInterface.gameInterface.Reward(str);
                break;
                
			case "ChartboostAdsReward":
				GameInterface.gameInterface.Reward(str);
                break;
                
			case "Reward":
				GameInterface.gameInterface.Reward(str);
                break;

		}
    }
    public void PayItemFromAndroid(string str)
    {
        GameInterface.gameInterface.Pay(str);
    }
    
}
