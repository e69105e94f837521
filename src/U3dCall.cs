/*
 * Static forwarders, each making a new AndroidJavaClass for lc.lcsdk.U3dCall and calling the Java
 * static method of the same name with its arguments in order. None returns a value, so the caller
 * learns nothing of the outcome.
 */
using UnityEngine;

/// <summary>
/// Hands each call on to the Android side, as Ads does.
/// </summary>
public class U3dCall
{
	public static void RateGame()
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("RateGame");
	}

	public static void ShareOther()
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("ShareOther");
	}

	public static void OpenDownload(string pName)
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("OpenDownload",pName);
	}

	public static void OpenPrivateURL()
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("OpenPrivateURL");
	}

	public static void ShowLeaderboardsRequested()
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("ShowLeaderboardsRequested");
	}

	public static void ShowAchievementsRequested()
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("ShowAchievementsRequested");
	}

	public static void submitScore(string lbItem,int score)
	{
		// The Java side needs a static submitScore that takes a string and an int, as the bridge
		// matches by argument types.
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("submitScore",lbItem,score);
	}

	public static void unlockAchievement(string amItem)
	{
		new AndroidJavaClass("lc.lcsdk.U3dCall").CallStatic("unlockAchievement",amItem);
	}
}
