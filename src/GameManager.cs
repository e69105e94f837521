/*
 * Static entry points the game calls at lifecycle moments and for platform features. Lifecycle
 * calls record the new GameStateLc in GameLc. Outside the Windows editor and test mode, they then
 * route the caller's continuation through an interstitial, so the game goes on only once the ad
 * opens, fails, times out or is skipped because ads are removed. Calls that open another app or
 * screen first turn off the next resume ad via AdsManager.SetResumeAd(false). In the Windows
 * editor or test mode, platform calls are skipped and continuations run immediately.
 */
using UnityEngine;
using System;

public class GameManager
{
    /// <summary>
    /// Set through SetTestMode; when true, this class and AdsManager behave as they do in the
    /// editor.
    /// </summary>
    public static bool bTestMode;
    public static bool bUnityRank = true;
    //---------------------------------------------
    public static void SetTestMode(bool bTest)
    {
        bTestMode = bTest;
    }
    //---------------------------------------------
    public static void SetbUnityRank(bool bur)
    {
        bUnityRank = bur;
    }
    //---------------------------------------------
    public static void SetGameState(GameStateLc gs)
    {
        GameLc.gameState = gs;
    }
    //---------------------------------------------
    public static void SetPackage(string pn)
    {
        GameLc.packageName = pn;
    }
    //---------------------------------------------
    public static bool CheckPackage()
    {
        // Returns true unconditionally, whatever SetPackage stored.
        return true;
    }
    //---------------------------------------------
    public static void RateGame()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            // Leaving for the store page pauses the app; without this, the return would show a
            // resume interstitial.
            AdsManager.SetResumeAd(false);
            U3dCall.RateGame();
        }
    }
    //---------------------------------------------
    public static void ShareOther()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            AdsManager.SetResumeAd(false);
            U3dCall.ShareOther();
        }
    }
    //---------------------------------------------
    public static void OpenDownload(string pName)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            AdsManager.SetResumeAd(false);
            U3dCall.OpenDownload(pName);
        }
    }
    //---------------------------------------------
    public static void OpenPrivateURL()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            AdsManager.SetResumeAd(false);
            U3dCall.OpenPrivateURL();
        }
    }
    //---------------------------------------------
    public static void ShowLeaderboardsRequested()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            AdsManager.SetResumeAd(false);
            U3dCall.ShowLeaderboardsRequested();
        }
    }
    //---------------------------------------------
    public static void ShowAchievementsRequested()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            AdsManager.SetResumeAd(false);
            U3dCall.ShowAchievementsRequested();
        }
    }
    //---------------------------------------------
    public static void submitScore(string lbItem, int score)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            // Unlike the screen-opening calls, this leaves the resume-ad setting unchanged.
            U3dCall.submitScore(lbItem, score);
        }
    }
    //---------------------------------------------
    public static void unlockAchievement(string amItem)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
        }
        else
        {
            U3dCall.unlockAchievement(amItem);
        }
    }
    //---------------------------------------------
    public static void GameStart()
    {
        // Only sets the MENU state; no ad is shown at game start.
        SetGameState(GameStateLc.MENU);
        Debug.Log("Lc++GameStart");
    }
    //---------------------------------------------
    public static void LoadGame(Action action)
    {
        // Runs the continuation straight away, with no ad and no state change.
        if (action != null)
        {
            action();
        }
    }
    //---------------------------------------------
    public static void GamePause(Action action)
    {
        // The state is recorded before the ad, so GameLc.gameState already reads PAUSE while the
        // interstitial is up.
        SetGameState(GameStateLc.PAUSE);
        Debug.Log("Lc++GamePause");
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
            if (action != null)
            {
                action();
            }
        }
        else
        {
            // The action runs later, from the Android message or the 3-second timeout, not on
            // return from this call, unless ads are removed.
            AdsManager.ShowFullAds(action);
        }
    }
    //---------------------------------------------
    public static void GameOver(Action action)
    {
        SetGameState(GameStateLc.GAMEOVER);
        Debug.Log("Lc++GameOver");
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
            if (action != null)
            {
                action();
            }
        }
        else
        {
            AdsManager.ShowFullAds(action);
        }
    }
    //---------------------------------------------
    public static void BackMenu(Action action)
    {
        SetGameState(GameStateLc.MENU);
        Debug.Log("Lc++ExitMenu");
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
            if (action != null)
            {
                action();
            }
        }
        else
        {
            AdsManager.ShowFullAds(action);
        }
    }
    //---------------------------------------------
    public static void ExitGame(Action action)
    {
        SetGameState(GameStateLc.EXIT);
        Debug.Log("Lc++ExitGame");
        if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
            if (action != null)
            {
                action();
            }
        }
        else
        {
            // Exit uses the NoAdLc path, which asks the Java side for showInterstitialAdOnly.
            AdsManager.ShowFullAdsNoAdLc(action);
        }
    }
    //---------------------------------------------
    public static void MoreGame(Action action)
    {
        // Like LoadGame, this only runs the continuation.
        if (action != null)
        {
            action();
        }
    }
}
