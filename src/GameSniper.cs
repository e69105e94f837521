using UnityEngine;

public class GameSniper : MonoBehaviour
{
	public static GameSniper gameSniperScript;

	void Start()
	{
		gameSniperScript=this;
	}

	/// <summary>
	/// Starts a round: the counts are cleared, the target is set by the mode, and the HUD is shown.
	/// </summary>
	public void startGame()
	{
		GameData.kills=0;
		GameData.headshots=0;
		GameData.rewardCoins=0;
		GameData.gCountKilled_DefaultMode=0;
		Player.lifeValue=100;
		Player.bGameOver=false;
		Player.bSight=false;
		if(GameData.curMode==GameMode.Level)
			GameData.needKillCount=LevelLineFire.curSelectLevel+5;
		else
			GameData.needKillCount=GameData.gCount_CustomMode;
		GameData.limitTime=120;
		PlayLineFire.playLineFireScript.ShowPlay();
	}

	public void switchWeapon(int gun)
	{
		GameData.curSelectedGun=gun;
	}
}
