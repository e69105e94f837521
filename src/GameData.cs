/*
 * Static state that the scripts share, with no instance needed. The static constructor runs on the
 * first use of any member, after the field initializers, so gunsBulletsPerClip is already filled
 * when it seeds gunBullets; it reads each persisted value with its default. Each save or add
 * method keeps a field and its PlayerPrefs key in step, so a direct assignment lasts only until
 * the app restarts unless it is saved. The round fields are not persisted; GameSniper.startGame
 * resets them.
 */
using UnityEngine;

/// <summary>
/// The game's data. What is kept between runs is loaded from PlayerPrefs on first use, under the
/// field's name (with the index for arrays); each save, Save and add method sets the field and
/// PlayerPrefs.
/// </summary>
public class GameData
{
	public static GameState gameState=GameState.GAMEMENU;
	public static GameMode curMode=GameMode.Level;

	// Maps are numbered from 1 in curMap; the arrays below are by map, from 0.
	public static int curMap=1;
	public static int curMapPos=1;
	public static string[] mapNames={"CITY","HARBOR","DESERT"};
	// Prices of maps 2 and 3; map 1 is unlocked at first.
	public static int[] mapPrice={3000,5000};
	/// <summary>
	/// Whether each map is bought, saved as 1 or 0; only index 0 defaults to bought.
	/// </summary>
	public static bool[] mapBActivate=new bool[3];
	/// <summary>
	/// Level per map in Level mode, 1 until saved.
	/// </summary>
	public static int[] level_DefaultMode_MAP=new int[3];
	/// <summary>
	/// Running score per map in Custom mode; addCustom_DefaultMode_MAP adds to it.
	/// </summary>
	public static int[] custom_DefaultMode_MAP=new int[3];

	// Guns 0 to 7 are sold in the store, 8 is the grenade and 9 the shotgun.
	public static int[] gunsPrice={2000,0,3000,2500,4000,3500,3000,5000,0,0};
	/// <summary>
	/// Each per-gun array has ten entries indexed by gun number, and they must stay the same
	/// length.
	/// </summary>
	public static int[] gunsBulletsPrice={20,50,20,20,50,20,20,30,100,30};
	/// <summary>
	/// Clip size: what a reload in Player loads, and the starting load of a gun never saved.
	/// </summary>
	public static int[] gunsBulletsPerClip={30,5,30,35,5,30,30,30,1,8};
	public static float[] DMGS={1.5f,5f,2f,1.5f,4f,1.8f,2f,2.2f,4.5f,3f};
	public static float[] FRATES={4f,0.5f,3f,4.5f,0.8f,4.2f,3.5f,3f,0.3f,1f};
	/// <summary>
	/// Owned guns; guns 1, 8 and 9 are owned on a fresh install.
	/// </summary>
	public static bool[] gunBActivate=new bool[10];
	public static int[] gunBullets=new int[10];
	/// <summary>
	/// Spare clips per gun, 3 at first; a reload spends one and refills gunBullets to the clip
	/// size.
	/// </summary>
	public static int[] gunsBulletsClip=new int[10];
	/// <summary>
	/// Not persisted: at load it takes the AWP slot's gun.
	/// </summary>
	public static int curSelectedGun;
	public static int curSelectedAwp;
	public static int curSelectedJiQiang;

	/// <summary>
	/// 1000 on a fresh install.
	/// </summary>
	public static int coinCount;
	public static int medicalCount;
	public static int medicalPrice=100;
	/// <summary>
	/// Not loaded here, so 0 until a script sets it.
	/// </summary>
	public static float fov;
	public static float fovmin=23;
	public static float fovmax=60;
	public static float sensitivityValue;
	public static int terroristsIntelligent;
	public static int gCount_CustomMode;
	public static int rateCount;
	public static int descCount;
	public static int allKills;
	public static int winsCount;
	public static bool bUnlockM16;
	public static bool bUnlockPHSS;
	public static bool bUnlockAllGuns;

	// The round in play.
	public static int kills;
	public static int headshots;
	public static int rewardCoins;
	public static int gCountKilled_DefaultMode;
	public static int needKillCount;
	public static int limitTime;

	static GameData()
	{
		for(int i=0;i<mapBActivate.Length;i++)
		{
			mapBActivate[i]=PlayerPrefs.GetInt("mapBActivate"+i,i==0?1:0)==1;
			level_DefaultMode_MAP[i]=PlayerPrefs.GetInt("level_DefaultMode_MAP"+i,1);
			custom_DefaultMode_MAP[i]=PlayerPrefs.GetInt("custom_DefaultMode_MAP"+i,0);
		}
		for(int i=0;i<gunBActivate.Length;i++)
		{
			gunBActivate[i]=PlayerPrefs.GetInt("gunBActivate"+i,(i==1||i==8||i==9)?1:0)==1;
			// A gun never saved starts with one full clip loaded, e.g. 30 for gun 0.
			gunBullets[i]=PlayerPrefs.GetInt("gunBullets"+i,gunsBulletsPerClip[i]);
			gunsBulletsClip[i]=PlayerPrefs.GetInt("gunsBulletsClip"+i,3);
		}
		curSelectedAwp=PlayerPrefs.GetInt("curSelectedAwp",(int)Gun.AWP);
		// Until a gun is equipped in the second slot it holds the AWP, so the switch cycle comes
		// back to it.
		curSelectedJiQiang=PlayerPrefs.GetInt("curSelectedJiQiang",(int)Gun.AWP);
		// The first round starts on the AWP-slot gun.
		curSelectedGun=curSelectedAwp;
		coinCount=PlayerPrefs.GetInt("coinCount",1000);
		medicalCount=PlayerPrefs.GetInt("medicalCount",3);
		sensitivityValue=PlayerPrefs.GetFloat("sensitivityValue",0.53f);
		terroristsIntelligent=PlayerPrefs.GetInt("terroristsIntelligent",51);
		gCount_CustomMode=PlayerPrefs.GetInt("gCount_CustomMode",10);
		rateCount=PlayerPrefs.GetInt("rateCount",0);
		descCount=PlayerPrefs.GetInt("descCount",0);
		allKills=PlayerPrefs.GetInt("allKills",0);
		winsCount=PlayerPrefs.GetInt("winsCount",0);
		bUnlockM16=PlayerPrefs.GetInt("bUnlockM16",0)==1;
		bUnlockPHSS=PlayerPrefs.GetInt("bUnlockPHSS",0)==1;
		bUnlockAllGuns=PlayerPrefs.GetInt("bUnlockAllGuns",0)==1;
	}

	/// <summary>
	/// Spends count x unitPrice coins and returns count; without enough coins shows a message,
	/// spends nothing and returns 0.
	/// </summary>
	public static int ClickBuy(int count,int unitPrice)
	{
		// Example: with 1000 coins, count 2 at 600 costs 1200, so the message shows and 0 is
		// returned; count 0 also returns 0, spending nothing, the same result as a failure.
		// ShowMessage.Start must have run so showMessageScript is set.
		if(coinCount<count*unitPrice)
		{
			ShowMessage.showMessageScript.showMsg("Not enough coins!");
			return 0;
		}
		saveCoinCount(coinCount-count*unitPrice);
		return count;
	}

	public static int Buy(string count,int price)
	{
		// Takes the count as text, e.g. a command's third word; non-numeric text throws
		// FormatException before anything is spent.
		return ClickBuy(int.Parse(count),price);
	}

	public static void saveCoinCount(int count)
	{
		coinCount=count;
		PlayerPrefs.SetInt("coinCount",count);
	}

	public static void saveMedical(int count)
	{
		medicalCount=count;
		PlayerPrefs.SetInt("medicalCount",count);
	}

	public static void saveCurSelectedAwp(int gun)
	{
		curSelectedAwp=gun;
		PlayerPrefs.SetInt("curSelectedAwp",gun);
	}

	public static void saveCurSelectedJiQiang(int gun)
	{
		curSelectedJiQiang=gun;
		PlayerPrefs.SetInt("curSelectedJiQiang",gun);
	}

	public static void saveGunBActivate(int gun,bool b)
	{
		gunBActivate[gun]=b;
		PlayerPrefs.SetInt("gunBActivate"+gun,b?1:0);
	}

	public static void saveGunBulletsClip(int gun,int count)
	{
		gunsBulletsClip[gun]=count;
		PlayerPrefs.SetInt("gunsBulletsClip"+gun,count);
	}

	public static void saveGunBullets()
	{
		// Writes every gun's loaded bullets at once; callers change the array first, then save
		// with this.
		for(int i=0;i<gunBullets.Length;i++)
		{
			PlayerPrefs.SetInt("gunBullets"+i,gunBullets[i]);
		}
	}

	public static void saveMapBActivate(int index,bool b)
	{
		mapBActivate[index]=b;
		PlayerPrefs.SetInt("mapBActivate"+index,b?1:0);
	}

	public static void saveLevel_DefaultMode_MAP(int map,int level)
	{
		// map is numbered from 1 as in curMap: map 2 writes index 1 and key
		// level_DefaultMode_MAP1, and 0 is out of range.
		level_DefaultMode_MAP[map-1]=level;
		PlayerPrefs.SetInt("level_DefaultMode_MAP"+(map-1),level);
	}

	public static void addCustom_DefaultMode_MAP(int map,int score)
	{
		// Adds to the stored total rather than replacing it, then saves the sum.
		custom_DefaultMode_MAP[map-1]+=score;
		PlayerPrefs.SetInt("custom_DefaultMode_MAP"+(map-1),custom_DefaultMode_MAP[map-1]);
	}

	public static void saveSensitivityValue(float value)
	{
		sensitivityValue=value;
		PlayerPrefs.SetFloat("sensitivityValue",value);
	}

	public static void saveTerroristsIntelligent(int value)
	{
		terroristsIntelligent=value;
		PlayerPrefs.SetInt("terroristsIntelligent",value);
	}

	public static void saveGCount(int count)
	{
		gCount_CustomMode=count;
		PlayerPrefs.SetInt("gCount_CustomMode",count);
	}

	public static void saveRateCount(int count)
	{
		rateCount=count;
		PlayerPrefs.SetInt("rateCount",count);
	}

	public static void saveDescCount(int count)
	{
		descCount=count;
		PlayerPrefs.SetInt("descCount",count);
	}

	public static void addAllKills(int count)
	{
		// Lifetime total; each call adds a round's count.
		allKills+=count;
		PlayerPrefs.SetInt("allKills",allKills);
	}

	public static void addWinsCount()
	{
		winsCount++;
		PlayerPrefs.SetInt("winsCount",winsCount);
	}

	public static void SavebUnlockM16(bool b)
	{
		bUnlockM16=b;
		PlayerPrefs.SetInt("bUnlockM16",b?1:0);
	}

	public static void SavebUnlockPHSS(bool b)
	{
		bUnlockPHSS=b;
		PlayerPrefs.SetInt("bUnlockPHSS",b?1:0);
	}

	public static void SavebUnlockAllGuns(bool b)
	{
		bUnlockAllGuns=b;
		PlayerPrefs.SetInt("bUnlockAllGuns",b?1:0);
	}
}
