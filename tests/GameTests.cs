/*
 * Drives the game through text commands passed to Program.Run, then checks the static GameData
 * fields, the visible panels and label texts, and the console output. Object lines such as "Menu
 * MenuBtnResponse PlayBtn" press a button. Lines such as "wait 2", "key Escape", "slide", "pause"
 * and "resume" move game time or feed input; after "wait 2" the 120 countdown reads 118. Each test
 * starts from the constructor's fixed values and a rebuilt scene, so no test depends on another.
 * Lines printed as "android: ..." are searched to see which device calls were made.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a fresh scene as the example builds it: buttons by SendMessage, the engine loop
/// for time, Android messages to the Ads object; the Android side's calls are read from the output.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Collects everything written to the console, including Debug.Log lines and the "android:"
    /// calls the asserts search for. xUnit makes a new instance for each test, so each test reads
    /// only its own output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Runs before every test. It resets the static values the asserts compare against (map 1,
    /// Level mode, 10000 coins, rateCount 3) and turns test mode off so device calls are printed.
    /// Scene.Build comes last, so the menu shows these values, as the first test checks with the
    /// coins label "10000".
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        GameManager.SetTestMode(false);
        GameData.curMap = 1;
        GameData.curMode = GameMode.Level;
        GameData.coinCount = 10000;
        GameData.rateCount = 3;
        Scene.Build();
    }

    /// <summary>
    /// Counts the ReloadComplete messages the Gangster object receives. The last test adds it to
    /// see when the reload clip reports its end.
    /// </summary>
    class ReloadReceiver : MonoBehaviour
    {
        public int count;

        void ReloadComplete()
        {
            count++;
        }
    }

    /// <summary>
    /// Runs the lines in the given order, one Program.Run call per line, so the sequence of presses
    /// and waits inside a test matters.
    /// </summary>
    static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    /// <summary>
    /// Treats a name that GameObject.Find cannot find as hidden; the panel checks rely on an
    /// inactive object giving null.
    /// </summary>
    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// Throws a NullReferenceException when the object is hidden, so call it only for an object
    /// that is shown.
    /// </summary>
    static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>().text;
    }

    string Output()
    {
        return output.ToString();
    }

    /// <summary>
    /// The first store PlayBtn opens the level panel, an optional level button picks a level there,
    /// and the second PlayBtn starts the round and builds the map.
    /// </summary>
    static void StartRound(string level = null)
    {
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn PlayBtn");
        if (level != null)
        {
            Do("Level LevelLineFireResponse " + level);
        }
        Do("Store ResponseStoreBtn PlayBtn");
    }

    [Fact]
    public void StartShowsOnlyTheMenuWithTheCoins()
    {
        Assert.True(Shown("menuObj"));
        Assert.Equal("10000", Text("coins"));
        // The panel name is passed as the assert message, so a failure names the panel that was
        // left visible.
        foreach (string panel in new[] { "storeObj", "levvelObj", "playObj", "gameOverObj", "rateObj", "exitObj" })
        {
            Assert.False(Shown(panel), panel);
        }
    }

    [Fact]
    public void MenuOpensPagesAndReachesTheDevice()
    {
        Do("Menu MenuBtnResponse PlayBtn");
        Assert.True(Shown("mapObj"));
        Assert.False(Shown("menuObj"));
        // Rebuilding returns to the menu that PlayBtn had hidden, so the other menu buttons can be
        // pressed.
        Scene.Build();
        Do("Menu MenuBtnResponse CoinsBtn", "Menu MenuBtnResponse RateBtn", "Menu MenuBtnResponse ShareBtn",
            "Menu MenuBtnResponse SniperBtn", "Menu MenuBtnResponse Game1Btn", "Menu MenuBtnResponse PrivateBtn");
        Assert.True(Shown("shopObj"));
        foreach (string call in new[] { "RateGame()", "ShareOther()", "OpenDownload(com.sniper.spgw)", "OpenDownload(com.lu.tpshoot)", "OpenPrivateURL()" })
        {
            Assert.Contains("android: lc.lcsdk.U3dCall." + call, Output());
        }
    }

    [Fact]
    public void StoreTabsEachShowTheirOwnPanelAndBackReturnsToTheMenu()
    {
        string[] tabs = { "CoinsBtn", "SettingsBtn", "MapBtn", "WeaponsBtn", "RankBtn" };
        string[] panels = { "shopObj", "settingObj", "mapObj", "weaponObj", "rankObj" };
        Do("Menu MenuBtnResponse PlayBtn");
        for (int i = 0; i < tabs.Length; i++)
        {
            Do("Store ResponseStoreBtn " + tabs[i]);
            for (int j = 0; j < panels.Length; j++)
            {
                // Parsed as (i == j) == Shown(...): the tab's own panel must be shown and every
                // other panel hidden.
                Assert.True(i == j == Shown(panels[j]), tabs[i] + " " + panels[j]);
            }
        }
        Do("Store ResponseStoreBtn BackBtn");
        Assert.True(Shown("menuObj"));
        Assert.False(Shown("storeObj"));
        Assert.Equal(GameState.GAMEMENU, GameData.gameState);
    }

    [Fact]
    public void BuyingALockedMapUnlocksItAndOpensTheLevelPanel()
    {
        // Map2 uses index 1 of mapBActivate and mapNames, becomes curMap 2 and is saved under the
        // key "mapBActivate1", but its price is mapPrice[0].
        GameData.mapBActivate[1] = false;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn Map2");
        Assert.True(GameData.mapBActivate[1]);
        Assert.Equal(1, PlayerPrefs.GetInt("mapBActivate1"));
        Assert.Equal(10000 - GameData.mapPrice[0], GameData.coinCount);
        Assert.Equal(2, GameData.curMap);
        Assert.Equal(GameData.mapNames[1], Text("mapName"));
        Assert.Equal(GameState.GAMELEVEL, GameData.gameState);
    }

    [Fact]
    public void BuyingNeedsTheCoinsAndBulletsGoToTheClips()
    {
        // With only 10 coins, buying Map3 changes nothing, shows the message and keeps the level
        // panel closed.
        GameData.coinCount = 10;
        GameData.mapBActivate[2] = false;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn Map3");
        Assert.False(GameData.mapBActivate[2]);
        Assert.Equal(10, GameData.coinCount);
        Assert.Equal("Not enough coins!", Text("msgLabel"));
        Assert.False(Shown("levvelObj"));

        GameData.coinCount = 10000;
        GameData.curSelectedGun = 1;
        StartRound();
        // ClipBtn adds 5 clips: 3 clips become 8, coins drop by 5 times gunsBulletsPrice[1], and
        // the label reads bullets "/" clips.
        int clips = GameData.gunsBulletsClip[1];
        Do("Play ResponsePlayBtn ClipBtn");
        Assert.Equal(clips + 5, GameData.gunsBulletsClip[1]);
        Assert.Equal(10000 - 5 * GameData.gunsBulletsPrice[1], GameData.coinCount);
        Assert.Equal(GameData.gunBullets[1] + "/" + (clips + 5), Text("gunClip"));
    }

    [Fact]
    public void SensitivitySliderSetsTheValueAndItsLabel()
    {
        GameData.sensitivityValue = 0.53f;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn SettingsBtn", "Store OnSensitivity");
        Assert.Equal(0.53f, GameData.sensitivityValue);
        // Without a slide the value stays 0.53. After sliding to 0.456 the stored value is 0.48 to
        // four decimals, and the label shows the stored value, not the slider's.
        Do("slide sensitivity 0.456", "Store OnSensitivity");
        Assert.Equal(0.48, GameData.sensitivityValue, 4);
        Assert.Equal("Adjust Sensitivity:" + GameData.sensitivityValue, Text("sensitivityLabel"));
    }

    [Fact]
    public void RankPageShowsEachMapsBestAndReachesTheLeaderboards()
    {
        // Index 2 of the score arrays is shown on the labels ending in 3, so the label numbers
        // start at 1.
        GameData.level_DefaultMode_MAP[2] = 7;
        GameData.custom_DefaultMode_MAP[2] = 420;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn RankBtn");
        Assert.Equal("7", Text("levelLabels3"));
        Assert.Equal("420", Text("customLabels3"));
        Do("Store ResponseStoreBtn Rank");
        Assert.Contains("android: lc.lcsdk.U3dCall.ShowLeaderboardsRequested()", Output());
    }

    [Fact]
    public void FreeCoinsAskTheDeviceForAVideoOnlyWhenOneIsReady()
    {
        // The game reads AdsManager.hasRewardAds through this table. While it is false,
        // FreeCoinsBtnShop makes no device call.
        AndroidJavaClass.statics["lc.lcsdk.AdsManager.hasRewardAds"] = false;
        Do("Menu MenuBtnResponse CoinsBtn", "Store ResponseStoreBtn FreeCoinsBtnShop");
        Assert.DoesNotContain("showRewardedVideoAd()", Output());
        AndroidJavaClass.statics["lc.lcsdk.AdsManager.hasRewardAds"] = true;
        Do("Store ResponseStoreBtn FreeCoinsBtnShop");
        Assert.Contains("android: lc.lcsdk.AdsManager.showRewardedVideoAd()", Output());
    }

    [Fact]
    public void WeaponsAreUnlockedEquippedAndSupplied()
    {
        // Slot 1 is gun index 0: unlocking charges gunsPrice[0] and equips it as JiQiang 0. Equip2
        // sets both curSelectedGun and curSelectedAwp to 1, and BuyBullet2 adds 10 clips, shown as
        // "N/X".
        GameData.gunBActivate[0] = false;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn WeaponsBtn", "Weapons ResponseWeaponsBtn UnlockBtn1");
        Assert.True(GameData.gunBActivate[0]);
        Assert.Equal(10000 - GameData.gunsPrice[0], GameData.coinCount);
        Assert.Equal(0, GameData.curSelectedJiQiang);
        Assert.Equal("Equiped", Text("equipLabel1"));
        Do("Weapons ResponseWeaponsBtn Equip2");
        Assert.Equal(1, GameData.curSelectedGun);
        Assert.Equal(1, GameData.curSelectedAwp);
        int clips = GameData.gunsBulletsClip[1];
        Do("Weapons ResponseWeaponsBtn BuyBullet2");
        Assert.Equal(clips + 10, GameData.gunsBulletsClip[1]);
        Assert.Equal(clips + 10 + "/X", Text("bulletCount2"));
    }

    [Fact]
    public void WeaponSlotsLocksAndPages()
    {
        GameData.gunBActivate[4] = true;
        GameData.gunBActivate[5] = false;
        GameData.saveCurSelectedJiQiang(0);
        // W_Pre from the first page shows slot 5. Equip1 there sets the Awp to USP and leaves
        // JiQiang 0, Equip2 sets the gun to USP, and W_Next goes back to the page with slot 1.
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn WeaponsBtn", "Weapons ResponseWeaponsBtn W_Pre");
        Assert.True(Shown("weaponsObjs5"));
        Do("Weapons ResponseWeaponsBtn Equip1");
        Assert.Equal((int)Gun.USP, GameData.curSelectedAwp);
        Assert.Equal(0, GameData.curSelectedJiQiang);
        Do("Weapons ResponseWeaponsBtn Equip2");
        Assert.Equal((int)Gun.USP, GameData.curSelectedGun);
        Do("Weapons ResponseWeaponsBtn W_Next");
        Assert.True(Shown("weaponsObjs1"));
        Assert.False(Shown("weaponsObjs5"));
    }

    [Fact]
    public void LevelPanelSelectsOnlyReachedLevels()
    {
        // With level 2 reached, the panel preselects 2. Level1 may be chosen, but Level3, beyond
        // the reached level, is ignored.
        GameData.level_DefaultMode_MAP[0] = 2;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn PlayBtn");
        Assert.Equal(2, LevelLineFire.curSelectLevel);
        Do("Level LevelLineFireResponse Level1");
        Assert.Equal(1, LevelLineFire.curSelectLevel);
        Do("Level LevelLineFireResponse Level3");
        Assert.Equal(1, LevelLineFire.curSelectLevel);
    }

    [Fact]
    public void GunsUnlockAtLevelsThreeSixAndNineOnce()
    {
        // Only gun 1 starts active. Opening the level panel at reached level 9 unlocks guns 6, 3,
        // 0 and 2 and sets all three flags. Gun 6 is then cleared, and it must stay locked on a
        // second visit because the flags are already set.
        GameData.level_DefaultMode_MAP[0] = 9;
        GameData.SavebUnlockM16(false);
        GameData.SavebUnlockPHSS(false);
        GameData.SavebUnlockAllGuns(false);
        for (int i = 0; i < 10; i++)
        {
            GameData.gunBActivate[i] = i == 1;
        }
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn PlayBtn");
        Assert.True(GameData.gunBActivate[6] && GameData.gunBActivate[3] && GameData.gunBActivate[0] && GameData.gunBActivate[2]);
        Assert.True(GameData.bUnlockM16 && GameData.bUnlockPHSS && GameData.bUnlockAllGuns);
        Assert.Equal("Congratulations! All Guns Unlocked!", Text("msgLabel"));
        GameData.gunBActivate[6] = false;
        Do("Store ResponseStoreBtn BackBtn", "Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn PlayBtn");
        Assert.False(GameData.gunBActivate[6]);
    }

    [Fact]
    public void CustomEnemyCountStaysWithinTwoAndAHundred()
    {
        // TAdd at 100 stays 100 and TReduce at 2 stays 2. TAdd from 2 gives 3, which is saved and
        // shown.
        GameData.curMode = GameMode.Custom;
        GameData.gCount_CustomMode = 100;
        Do("Menu MenuBtnResponse PlayBtn", "Store ResponseStoreBtn PlayBtn", "Level LevelLineFireResponse TAdd");
        Assert.Equal(100, GameData.gCount_CustomMode);
        GameData.gCount_CustomMode = 2;
        Do("Level LevelLineFireResponse TReduce");
        Assert.Equal(2, GameData.gCount_CustomMode);
        Do("Level LevelLineFireResponse TAdd");
        Assert.Equal(3, PlayerPrefs.GetInt("gCount_CustomMode"));
        Assert.Equal("3", Text("gCount"));
    }

    [Fact]
    public void PlayTwiceBuildsTheMapAndStartsTheCountdown()
    {
        StartRound();
        // Exactly one object tagged MAP exists once the round starts.
        Assert.Single(GameObject.FindGameObjectsWithTag("MAP"));
        Assert.False(Shown("storeObj"));
        Assert.True(Shown("playObj"));
        Assert.Equal("120", Text("limitTime"));
        Do("wait 2");
        Assert.Equal("118", Text("limitTime"));
    }

    [Fact]
    public void MedkitHealsFortyUpToAHundredAndIsUsedUp()
    {
        StartRound();
        GameData.medicalCount = 2;
        // The first medkit gives 50 + 40 = 90. The second gives 90 + 40 = 130, capped to 100, and
        // the count goes 2, 1, 0.
        Player.lifeValue = 50;
        Do("Play ResponsePlayBtn MedicalBtn");
        Assert.Equal(90, Player.lifeValue);
        Assert.Equal("1", Text("medicalCount"));
        Do("Play ResponsePlayBtn MedicalBtn");
        Assert.Equal(100, Player.lifeValue);
        Assert.Equal(0, GameData.medicalCount);
    }

    [Fact]
    public void SwitchCyclesGunsAtMostOnceASecond()
    {
        GameData.curSelectedGun = (int)Gun.USP;
        GameData.curSelectedJiQiang = 6;
        StartRound();
        // The second press in the same second is ignored. From USP with JiQiang 6, the guns go 9,
        // then 8, then 6, one switch per second.
        Do("wait 1", "Play ResponsePlayBtn SwitchBtn", "Play ResponsePlayBtn SwitchBtn");
        Assert.Equal(9, GameData.curSelectedGun);
        Do("wait 1", "Play ResponsePlayBtn SwitchBtn");
        Assert.Equal(8, GameData.curSelectedGun);
        Do("wait 1", "Play ResponsePlayBtn SwitchBtn");
        Assert.Equal(6, GameData.curSelectedGun);
    }

    [Fact]
    public void WinningTheHighestLevelRaisesIt()
    {
        GameData.level_DefaultMode_MAP[0] = 2;
        StartRound();
        // The AdmobFullOpened message lets the game-over step go on. Winning at the highest
        // reached level, 2, raises it to 3.
        Do("Over showGameOver true", "Ads ReceiveFromAndroid AdmobFullOpened");
        Assert.Equal("YOU WIN!", Text("result"));
        Assert.Equal(3, GameData.level_DefaultMode_MAP[0]);
        Assert.False(Shown("playObj"));

        Scene.Build();
        StartRound("Level1");
        // The wait of 3.2 seconds lets game over go on without a device message. Winning the lower
        // Level1 leaves the reached level at 3.
        Do("Over showGameOver true", "wait 3.2");
        Assert.Equal(3, GameData.level_DefaultMode_MAP[0]);
    }

    [Fact]
    public void CustomWinAddsTwiceTheRewardToTheMapsScore()
    {
        GameData.curMode = GameMode.Custom;
        GameData.custom_DefaultMode_MAP[0] = 100;
        StartRound();
        GameData.rewardCoins = 30;
        Do("Over showGameOver true", "Ads ReceiveFromAndroid AdmobFullOpened");
        // 100 + 2 × 30 = 160, shown as "SCORE:160".
        Assert.Equal(160, GameData.custom_DefaultMode_MAP[0]);
        Assert.Equal("SCORE:160", Text("score"));
    }

    [Fact]
    public void CountdownReachingZeroFailsTheRound()
    {
        StartRound();
        // 121 seconds passes the 120-second countdown, so the round is lost.
        Do("wait 121", "Ads ReceiveFromAndroid AdmobFullOpened");
        Assert.Equal("YOU FAIL!", Text("result"));
        Assert.True(Player.bGameOver);
    }

    [Fact]
    public void RatePopupComesAfterTheFirstThreeRoundsAndCloseRestoresTheState()
    {
        // With rateCount 2, this round's game over opens the rate popup. Close restores GAMEOVER,
        // and the next round's game over shows no popup.
        GameData.rateCount = 2;
        StartRound();
        Do("Over showGameOver false", "Ads ReceiveFromAndroid AdmobFullOpened");
        Assert.True(Shown("rateObj"));
        Assert.Equal(GameState.GAMERATE, GameData.gameState);
        Do("Rate RateBtnResponse Close");
        Assert.False(Shown("rateObj"));
        Assert.Equal(GameState.GAMEOVER, GameData.gameState);
        Do("Over ResponseGameOverBtn RestartBtn", "Over showGameOver false", "Ads ReceiveFromAndroid AdmobFullOpened");
        Assert.False(Shown("rateObj"));
    }

    [Fact]
    public void ExitOpensItsPopupAfterTheInterstitialAndItsExitEndsTheRun()
    {
        // At 2.5 seconds the popup is still hidden. By 3.2 seconds its exit child is shown and the
        // exit interstitial was requested.
        Do("Menu MenuBtnResponse ExitBtn", "wait 2.5");
        Assert.False(Shown("exitObj"));
        Do("wait 0.7");
        Assert.True(Shown("exit"));
        Assert.Contains("android: lc.lcsdk.AdsManager.showAdsExitLc()", Output());
        Do("Exit ExitBtnResponse Exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MoreShowsThePopupWithoutExitAndRate()
    {
        // More opens the same popup as Exit, but with its exit and rate children hidden.
        Do("Menu MenuBtnResponse MoreBtn");
        Assert.True(Shown("exitObj"));
        Assert.False(Shown("exit"));
        Assert.False(Shown("rate"));
    }

    [Fact]
    public void EscapeExitsFromTheMenuAndLeavesARound()
    {
        // On the menu, Escape sets the exit state and requests an interstitial. During a round,
        // Escape and 3.2 seconds leave the play panel for a store page.
        Do("key Escape");
        Assert.Equal(GameStateLc.EXIT, GameLc.gameState);
        Assert.Contains("android: lc.lcsdk.AdsManager.showInterstitialAdOnly()", Output());

        Scene.Build();
        StartRound();
        Do("key Escape", "wait 3.2");
        Assert.False(Shown("playObj"));
        Assert.True(Shown("mapObj") || Shown("weaponObj"));
    }

    [Fact]
    public void WithAdsRemovedTheCallbackRunsAtOnceWithoutTheDevice()
    {
        StartRound();
        // Set after the round starts, so only game over is affected: its panel shows at once, with
        // no interstitial or banner call.
        Ads.bRemoveAds = true;
        Do("Over showGameOver false");
        Assert.True(Shown("gameOverObj"));
        Assert.DoesNotContain("showInterstitialAd()", Output());
        Assert.DoesNotContain("displayBanner()", Output());
    }

    [Fact]
    public void InterstitialCallbackRunsOnceWhicheverComesFirst()
    {
        // The callback must run once in each case: message before timeout, timeout before message,
        // and a NotAdmobFull reply.
        int runs = 0;
        Ads.ads.showInterstitialAd(() => runs++);
        Do("Ads ReceiveFromAndroid AdmobFullOpened", "wait 3.5");
        Assert.Equal(1, runs);
        Ads.ads.showInterstitialAd(() => runs++);
        Do("wait 3.5", "Ads ReceiveFromAndroid AdmobFullOpened");
        Assert.Equal(2, runs);
        Ads.ads.showInterstitialAd(() => runs++);
        Do("Ads ReceiveFromAndroid NotAdmobFull");
        Assert.Equal(3, runs);
    }

    [Fact]
    public void ResumeAdNeedsTwoSecondsSinceTheLastAdAndAdsNotRemoved()
    {
        Ads.bAdShowing = false;
        // preTime set to now makes an immediate resume too soon. After 2 seconds a resume shows
        // the ad, and with ads removed it does not. Two Split parts mean exactly one call.
        AdsFromResume.preTime = Time.time;
        Do("pause", "resume");
        Assert.DoesNotContain("showInterstitialAd()", Output());
        Do("wait 2", "pause", "resume");
        Assert.Contains("android: lc.lcsdk.AdsManager.showInterstitialAd()", Output());
        Ads.bRemoveAds = true;
        Do("wait 2", "pause", "resume");
        Assert.Equal(2, Output().Split("showInterstitialAd()").Length);
    }

    [Fact]
    public void AdmobRewardAddsFiveThousandCoins()
    {
        // 10000 + 5000 = 15000, and the message is gone after 2 seconds.
        Do("Ads ReceiveFromAndroid AdmobReward");
        Assert.Equal(15000, GameData.coinCount);
        Assert.Equal("Got 5000 Coins.", Text("msgLabel"));
        Do("wait 2");
        Assert.False(Shown("msgLabel"));
    }

    [Fact]
    public void TestModeMakesNoDeviceCallAndRunsCallbacksAtOnce()
    {
        GameManager.SetTestMode(true);
        bool ran = false;
        // In test mode GameOver runs its callback at once, and none of the three calls prints an
        // "android:" line.
        GameManager.GameOver(() => ran = true);
        GameManager.RateGame();
        GameManager.OpenDownload("x");
        Assert.True(ran);
        Assert.DoesNotContain("android:", Output());
    }

    [Fact]
    public void ReloadClipPlaysOnceThenReportsOtherClipsLoop()
    {
        GameObject gangster = GameObject.Find("Gangster");
        ReloadReceiver receiver = gangster.AddComponent<ReloadReceiver>();
        // No report comes at 0.5 seconds and exactly one comes by 1.5 seconds. Walk is still
        // playing after 3 seconds and adds no report.
        Do("Gangster playAnimByName reload_1", "wait 0.5");
        Assert.Equal(0, receiver.count);
        Do("wait 1");
        Assert.Equal(1, receiver.count);
        Do("Gangster playAnimByName walk", "wait 3");
        Assert.True(gangster.GetComponent<Animation>().isPlaying);
        Assert.Equal(1, receiver.count);
    }
}
