/*
 * Ends a round and fills the result screen. showGameOver stores the win flag and hands
 * ShowOverDeleay to GameManager.GameOver. ShowOverDeleay saves bullets, adds the kills to the
 * totals and fills the labels. On a win it raises the map's reached level in Level mode, or adds
 * to the map score in Custom mode. It then shows the rate popup while the saved rateCount is below
 * 3. Buttons restart, open the store, go to the next level, or submit a score to the leaderboard.
 */
using UnityEngine;

public class OverLineFire : MonoBehaviour
{
	public GameObject gameOverObj;
	private bool bWin=false;
	public UILabel kills;
	public UILabel headShots;
	
	public UILabel result;
	
	public GameObject playObj;
	public UILabel getCoins;
	public UILabel level;
	public GameObject nextObj;
	public UILabel levelLabel;
	public UILabel score;
	public TweenScale ts;
	public static OverLineFire overLineFireScript;
	// Use this for initialization
	void Start ()
	{
		overLineFireScript=this;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	

	/// <summary>
	/// bWin is set by showGameOver; the field starts false, so running this without it reports a
	/// fail.
	/// </summary>
	public void ShowOverDeleay()
	{
		AdsManager.ShowBanner();
		PlayLineFire.playLineFireScript.HidePlay();
		GameData.saveGunBullets();
		
		GameData.gameState=GameState.GAMEOVER;
		gameOverObj.SetActiveRecursively(true);
		ts.Reset();
		ts.Play(true);
		
		kills.text=string.Empty+GameData.kills;
		headShots.text=string.Empty+GameData.headshots;
		getCoins.text=string.Empty+GameData.rewardCoins;
		GameData.addAllKills(GameData.kills);
		
		if(GameData.curMode==GameMode.Level)
		{
			level.text=string.Empty+LevelLineFire.curSelectLevel;
			// The Next button is shown only in Level mode and is hidden again below when the round
			// is lost.
			nextObj.SetActive(true);
			levelLabel.text="LEVEL";
			score.gameObject.SetActive(false);
		}
		else
		{
			// In Custom mode the level label shows twice the reward coins; for example, 15 coins
			// shows 30.
			level.text=string.Empty+GameData.rewardCoins*2;
			nextObj.SetActive(false);
			levelLabel.text="GET SCORE";
			score.gameObject.SetActive(true);
			score.text="SCORE:"+GameData.custom_DefaultMode_MAP[GameData.curMap-1];	
		}	
		
		if(bWin)
		{
			result.text="YOU WIN!";
			GameSoundController2.gameSoundController2Script.PlayWin();
			GameData.addWinsCount();
			
			if(GameData.curMode==GameMode.Level)
			{
				// Progress moves only when the won level is at or beyond the saved reached level.
				// For example, with 5 reached, winning level 5 saves 6, while replaying level 3
				// saves nothing.
				if(LevelLineFire.curSelectLevel>=GameData.level_DefaultMode_MAP[GameData.curMap-1])
				{
					GameData.saveLevel_DefaultMode_MAP(GameData.curMap,LevelLineFire.curSelectLevel+1);	
				}
			}
			else
			{
				GameData.addCustom_DefaultMode_MAP(GameData.curMap,GameData.rewardCoins*2);
				// The score label is written again after the add, so it shows the new total
				// instead of the one set above.
				score.text="SCORE:"+GameData.custom_DefaultMode_MAP[GameData.curMap-1];
			}			
		}
		else
		{
			result.text="YOU FAIL!";
			GameSoundController2.gameSoundController2Script.PlayFail();
			nextObj.SetActive(false);
		}
		
		DelayShowAds();
	}
	
	public void showGameOver(bool bw)
	{
		bWin=bw;
		GameManager.GameOver(ShowOverDeleay);
	}
	
	public void DelayShowAds()
	{
		if(GameData.rateCount<3)
		{
			GameData.saveRateCount(GameData.rateCount+1);
			RateLineFire.rateLineFire.ShowRate();
		}
	}
	
	public void ResponseGameOverBtn(string btnStr)
	{
		if(("RestartBtn").Equals(btnStr))
		{
			AdsManager.HideBanner();
			
			gameOverObj.SetActiveRecursively(false);
			GameSniper.gameSniperScript.startGame();
			PlayLineFire.playLineFireScript.updatePlayData();
		}
		else if(("ShopBtn").Equals(btnStr))
		{
			AdsManager.ShowBanner();
			
			playObj.SetActiveRecursively(false);
			gameOverObj.SetActiveRecursively(false);
			// Integer Random.Range(0,10) returns 0 to 9, so each store view is picked half the
			// time.
			int i=Random.Range(0,10);
			if(i>=5)
				StoreLineFire.storeLineFireScript.ShowStore(GameState.GAMESWITCHWEAPONS);
			else
				StoreLineFire.storeLineFireScript.ShowStore(GameState.GAMESETTING);
		}
		else if(("ShareBtn").Equals(btnStr))
		{
			U3dCall.ShareOther();
		}
		else if(("RateBtn").Equals(btnStr))
		{
			U3dCall.RateGame();
		}
		else if(("NextBtn").Equals(btnStr))
		{
			AdsManager.HideBanner();
			// curSelectLevel is raised before the restart, so the play screen's "L:" label and the
			// next win check use the new level.
			LevelLineFire.curSelectLevel++;
			
			gameOverObj.SetActiveRecursively(false);
			GameSniper.gameSniperScript.startGame();
			PlayLineFire.playLineFireScript.updatePlayData();
		}
		else if(("RankBtn").Equals(btnStr))
		{
			if(GameData.curMode==GameMode.Level)
			{
				U3dCall.submitScore(string.Empty,GameData.level_DefaultMode_MAP[GameData.curMap-1]);
				U3dCall.ShowLeaderboardsRequested();
			}
			else
			{
				U3dCall.submitScore(string.Empty,GameData.custom_DefaultMode_MAP[GameData.curMap-1]);
				U3dCall.ShowLeaderboardsRequested();	
			}
		}
		else if(("SniperBtn").Equals(btnStr))
		{
			GameManager.OpenDownload("com.sniper.spgw");
		}
	}
	
	

}
