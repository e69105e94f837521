/*
 * Static facade over the Ads singleton that the game calls to show ads. Each method first checks
 * for the Windows editor or GameManager.bTestMode. There, interstitial calls run their callback
 * immediately, HasRewardAds reports true and the rest do nothing. Otherwise the call is forwarded
 * to Ads.ads, which must already have been set by Ads.Start.
 */
using UnityEngine;
using System;

public class AdsManager
{
    public static bool bFirstFullAds = true;
	//---------------------------------------------
    public static void ShowFullAds(Action action)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
            if (action != null)
            {
                action();
            }
        }
        else
        {
            Ads.ads.showInterstitialAd(action);
        }
	}
	//---------------------------------------------
    public static void ShowFullAdsNoAdLc(Action action)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
            if (action != null)
            {
                action();
            }
        }
        else
        {
            // Same as ShowFullAds, but it reaches the Java showInterstitialAdOnly method instead
            // of showInterstitialAd.
            Ads.ads.showInterstitialAdNoAdLc(action);
        }
    }
    //---------------------------------------------
    public static void HideBanner()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
         }
        else
        {

            Ads.ads.hideBanner();
        }
    }
    //---------------------------------------------
    public static void ShowBanner()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
        }
        else
        {
            Ads.ads.displayBanner();
        }
    }
    //---------------------------------------------
    public static bool HasRewardAds()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
            return true;
        }
        else
        {
            return Ads.ads.hasRewardAds();
        }
    }
    //---------------------------------------------
    public static void GetFreeCoins()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
        }
        else
        {
            Ads.ads.showRewardedVideoAd();
        }
    }

    public static void SetResumeAd(bool b)
    {
        // Cleared before leaving the app for an external screen so the next resume skips its ad;
        // the resume handler sets it back to true after that one resume.
        AdsFromResume.bShowAdsFromResume = b;
    }

    public static void ShowRewardAds(int i)
    {}

    public static void ShowRewardAds()
    {
        // In the editor or test mode HasRewardAds is true but GetFreeCoins does nothing, so no
        // reward arrives there.
        if (HasRewardAds())
        {
            GetFreeCoins();
        }
    }
	//---------------------------------------------
	public static void SetRemoveAds(bool b)
	{
		// There is no editor or test-mode check here, so Ads.ads must exist even in the editor.
		Ads.ads.setbRemoveAds(b);
	}
    //----------------------------------------------
    public static void ShowAdsLc()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
        }
        else
        {
            Ads.ads.ShowAdsLc();
        }
    }
    //----------------------------------------------
    public static void ShowAdsExitLc()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
        {
        }
        else
        {
            Ads.ads.ShowAdsExitLc();
        }
    }
}
