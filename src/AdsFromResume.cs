/*
 * Shows an interstitial when the app returns from the background, unless the pause came from one
 * of these ads or SetResumeAd(false) skipped this resume. After a skipped resume,
 * bShowAdsFromResume is set back to true for the next one.
 */
using UnityEngine;


public class AdsFromResume : MonoBehaviour {
	
    public static bool bLeft = false;
	public static bool bShowAdsFromResume = true;
	

	public static float preTime = 0;
	
	string msg = string.Empty;

	
	void OnApplicationPause(bool b)
	{
		if (b == false) {
							if(Ads.bAdShowing && bLeft)//恢复
							{
							    Ads.bAdShowing = false;
								bLeft = false;
								bShowAdsFromResume = true;
								return;
							}
							else
							{
							    bLeft = false;
								Ads.bAdShowing = false;
								
								if(Ads.ads != null)
								{
							        // preTime is shared with Ads; an ad shown at 50.0 and a resume
							        // at 51.5 give 1.5, so no ad is shown.
							        if ((Time.time - preTime) >= 2 && bShowAdsFromResume && !Ads.bRemoveAds) 
							  	    {
									    preTime = Time.time;
										AdsManager.ShowFullAds(null);
								    }
								    else
								    {
									    bShowAdsFromResume = true;
								    }
								}
							}
		LogsLc.Log("OnApplicationPause:" + b);
		} 
		else
		{
		      bLeft = true;
		      LogsLc.Log("OnApplicationPause:" + b);
		}
	}
}
