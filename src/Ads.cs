/*
 * Calls static methods of a Java AdsManager class through AndroidJavaClass to show interstitials,
 * rewarded videos and banners. Start stores the instance in Ads.ads and restores the saved
 * remove-ads choice. Interstitial calls park their continuation in the static action field, where
 * AndroidRecMsg or the timeout coroutine runs it later. Every show call stamps preTime and
 * bAdShowing so the inherited resume handler can tell an ad-caused pause apart.
 */
using UnityEngine;
using System.Collections;
using System;

public class Ads : AdsFromResume
{
    public static bool bFirst = true;
    static int show3Ads = -1;
    /// <summary>
    /// PlayerPrefs key under which the remove-ads choice is stored as the text true or false.
    /// </summary>
    private string strRemoveAds = "bRemoveAdsStrSDK";

    public static bool HasPlayedGame = false;
	
	public static bool LoadingAdsShowed = false;
	
	public static Ads ads;
	public static bool bRemoveAds = false;
	
	public static bool bShowAdmobIng = false;
	public static Action action = null;
	public static bool bAdShowing = false;
    public static int showAdsCount;

    void Start()
    {
        ads = this;
		// Any stored value other than the exact text false counts as ads removed; with nothing
		// stored, the default keeps ads on.
		bRemoveAds = "false".Equals(PlayerPrefs.GetString(strRemoveAds,"false")) ? false : true;
    }

    public bool hasRewardAds()
    {
        AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
        bool hasRewardAds = ujc.GetStatic<bool>("hasRewardAds");
        LogsLc.Log("HasRewardAds" + hasRewardAds);
        return hasRewardAds;
    }

	public void showRewardedVideoAd()
    {
        LogsLc.Log("showRewardedVideoAd");
		preTime = Time.time;
		bAdShowing = true;
		AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
		ujc.CallStatic("showRewardedVideoAd");
	}

	public void showInterstitialAd(Action act)
    {
		
		bAdShowing = true;
		// With ads removed, the continuation runs at once, and no native call or timeout is
		// started.
		if (bRemoveAds)
		{
			if(act != null)
			{
			    act();
			}
			return;
		}

	    LogsLc.Log("showInterstitialAd");
		preTime = Time.time;
		
		action = act;
	    bShowAdmobIng = true;
		// Started by name, so renaming the coroutine method stops the timeout without any compile
		// error.
		StartCoroutine("CheckTimeOutAdmobShow");
		
		AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
		ujc.CallStatic("showInterstitialAd");
	}

    public void showInterstitialAdNoAdLc(Action act)
    {

        bAdShowing = true;
        if (bRemoveAds)
        {
            if (act != null)
            {
                act();
            }
            return;
        }

        LogsLc.Log("showInterstitialAd");
        preTime = Time.time;

        action = act;
        bShowAdmobIng = true;
        StartCoroutine("CheckTimeOutAdmobShow");

        AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
        ujc.CallStatic("showInterstitialAdOnly");
    }

    public void displayBanner()
    {
		if (bRemoveAds)
		{
			return;
		}
            
	    LogsLc.Log("displayBanner");
		AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
		ujc.CallStatic("displayBanner");
	}

	public void hideBanner()
    {
        LogsLc.Log("hideBanner");
		AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
		ujc.CallStatic("hideBanner");
	}

	/// <summary>
	/// Hides the banner before turning ads off, then saves the choice so Start restores it on the
	/// next launch.
	/// </summary>
	public void setbRemoveAds(bool b)
	{
	    if(b)
		{
			AdsManager.HideBanner();
		}
		bRemoveAds = b;
		PlayerPrefs.SetString(strRemoveAds,b?"true":"false");
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Polls every 0.2 seconds. If nothing has cleared bShowAdmobIng within 3 seconds, for example
	/// started at 10.0 and still set at about 13.0, it clears the flag and runs the pending action
	/// once, so the game continues without an SDK reply.
	/// </summary>
	protected IEnumerator CheckTimeOutAdmobShow()
    {
		float startTime = Time.time;
		bShowAdmobIng = true;
		
		//-------------------------------------
		while (bShowAdmobIng)
		{
			float responseTime = Time.time - startTime;
			if (responseTime >= 3)
			{
				if(bShowAdmobIng)
				{
					bShowAdmobIng = false;
					if(action!=null)
					{
						action();
					}
					action = null;
				}
				break;
			}
		    yield return new WaitForSeconds(0.2f);
		}
	}

    public void ShowAdsLc()
    {
        preTime = Time.time;
        bAdShowing = true;
        AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
        ujc.CallStatic("showAdsLc");
    }
    public void ShowAdsExitLc()
    {
        preTime = Time.time;
        bAdShowing = true;
        AndroidJavaClass ujc = new AndroidJavaClass("lc.lcsdk.AdsManager");
        ujc.CallStatic("showAdsExitLc");
    }
}
