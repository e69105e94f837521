/*
 * Drives the selection screen for the current map. In Level mode it pages through 15 numbered
 * buttons per page, shades those up to the map's reached level, marks one as selected and writes
 * it to the static curSelectLevel that the play and game-over screens read. In Custom mode it
 * shows the enemy-count and AI controls instead. Opening the screen or switching mode first calls
 * ShowUnlockGuns, which saves gun unlocks once the reached level passes 3, 6 and 9.
 */
using UnityEngine;

public class LevelLineFire : MonoBehaviour
{
	public GameObject levvelObj;
	private int curPage=0;
	private int levelCount=15;
	private int selectedLevel=1;
	public UILabel changeMode;
	public static LevelLineFire levelLineFireScript;
	public static int curSelectLevel=-1;
	
	public UISlider intelligentUISlider;
	public UILabel intelligent;
	public UILabel gCount;
	
	public UISprite mapSprite;
	public UILabel mapName;

	public GameObject m16;
	public GameObject phss;
	public GameObject allguns;

	// Use this for initialization
	void Start ()
	{
		levvelObj.SetActive(false);
		levelLineFireScript=this;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void ShowUnlockGuns()
	{
		if(GameData.curMode==GameMode.Level)
		{
			// curLevel is the reached level stored for the current map; curMap is 1-based, so map
			// 1 reads index 0.
			int curLevel=(GameData.level_DefaultMode_MAP[GameData.curMap-1]);
				// A banner stays visible only while its unlock is still ahead, so it is hidden
				// from level 3 or once M16 is owned.
				if(curLevel>=3||GameData.bUnlockM16)
				m16.SetActive(false);
			else
				m16.SetActive(true);

			
			if(curLevel>=6||GameData.bUnlockPHSS)
				phss.SetActive(false);
			else
				phss.SetActive(true);

			
			if(curLevel>=9||GameData.bUnlockAllGuns)
				allguns.SetActive(false);
			else
				allguns.SetActive(true);

			// Grants run after the banners are set, in the same call, and each one saves its flag,
			// so it fires once. For example, curLevel 6 with nothing unlocked grants gun 6 and
			// then gun 3, and the second assignment leaves gun 3 selected.
			if(curLevel>=3&&!GameData.bUnlockM16)
			{
				GameData.saveGunBActivate(6,true);
				GameData.curSelectedJiQiang=GameData.curSelectedGun=6;
				ShowMessage.showMessageScript.showMsg("Congratulations! M4A1 Unlocked!");
				GameData.SavebUnlockM16(true);
			}
						if(curLevel>=6&&!GameData.bUnlockPHSS)
			{
				GameData.saveGunBActivate(3,true);
				GameData.curSelectedJiQiang=GameData.curSelectedGun=3;
				ShowMessage.showMessageScript.showMsg("Congratulations! PPSh41 Unlocked!");
				GameData.SavebUnlockPHSS(true);
			}
			// The level-9 grant activates guns 0 to 3 but leaves the selected gun as it was.
			if(curLevel>=9&&!GameData.bUnlockAllGuns)
			{
				for(int i=0;i<=3;i++)
				{
				GameData.saveGunBActivate(i,true);
				}
				ShowMessage.showMessageScript.showMsg("Congratulations! All Guns Unlocked!");
				GameData.SavebUnlockAllGuns(true);
			}
		}
		else
		{
			m16.SetActive(false);
			phss.SetActive(false);
			allguns.SetActive(false);
		}
	}
	
	public void ShowLevelLineFire(bool bShow)
	{
		if(bShow)
		{	
			ShowUnlockGuns();
			levvelObj.SetActive(true);
			GameData.gameState=GameState.GAMELEVEL;
			
			mapName.text=GameData.mapNames[GameData.curMap-1];
			mapSprite.spriteName="Map"+GameData.curMap;
			
			if(GameData.curMode==GameMode.Level)
			{
				// In Level mode the custom panel is hidden and the grid is drawn with the reached
				// level marked as selected.
				gangsterAndAiSet.gameObject.SetActive(false);
				ShowLevel(false);
			}
			else
			{
				ShowAiAndCount();
				level.gameObject.SetActive(false);
			}
		}
		else
		{
			levvelObj.SetActive(false);
		}
	}
	
	public void LevelLineFireResponse(string btnname)
	{
		if(("TAdd").Equals(btnname))
		{
			// The enemy count is kept between 2 and 100. Each step is saved at once and copied to
			// the label.
			if(GameData.gCount_CustomMode>=100)
				return;
			GameData.saveGCount(++GameData.gCount_CustomMode);
			gCount.text=string.Empty+GameData.gCount_CustomMode;
		}
		else if(("TReduce").Equals(btnname))
		{
			if(GameData.gCount_CustomMode<=2)
				return;
			GameData.saveGCount(--GameData.gCount_CustomMode);
			gCount.text=string.Empty+GameData.gCount_CustomMode;
		}
		else if(("Pre").Equals(btnname))
		{
			if(curPage<=0)
				return;
			--curPage;
			ShowLevel(false);
		}
		else if(("Next").Equals(btnname))
		{
			// Next has no upper bound. Later pages label their buttons curPage*15+1 to
			// curPage*15+15, and any above the reached level get store_box7.
			++curPage;
			ShowLevel(false);
		}
		else if(("ChangeMode").Equals(btnname))
		{
			if(GameData.curMode==GameMode.Custom)
				GameData.curMode=GameMode.Level;
			else
				GameData.curMode=GameMode.Custom;
			ShowUnlockGuns();
			
			if(GameData.curMode==GameMode.Level)
			{
				gangsterAndAiSet.gameObject.SetActive(false);
				ShowLevel(false);
			}
			else
			{
				ShowAiAndCount();
				level.gameObject.SetActive(false);
			}
		}
		else if(btnname.StartsWith("Level"))
		{
			// Button "Level4" on page 2 gives 4+15*2 = 34. The choice is taken only if it does not
			// exceed the map's reached level, and then the grid is redrawn around it.
			int l=int.Parse(btnname.Replace("Level",string.Empty))+levelCount*curPage;
			int selectCount=GameData.level_DefaultMode_MAP[GameData.curMap-1];
			
			if(l<=selectCount)
			{
				selectedLevel=l;
				ShowLevel(true);
			}
		}
	}
	
	public void OnIntelligent()
	{
		// Maps the slider's 0..1 to an intelligence of 1..101; for example, 0.5 gives 51.
		// ShowAiAndCount applies the inverse, (value-1)*0.01.
		GameData.terroristsIntelligent=1+(int)(intelligentUISlider.sliderValue*100);
		intelligent.text="Terrorist Intelligent:"+GameData.terroristsIntelligent;
	}
	
	public Transform gangsterAndAiSet;
	public Transform level;
	private void ShowAiAndCount()
	{
		changeMode.text="PLEASE SET GANGSTER AI AND COUNT";
		gangsterAndAiSet.gameObject.SetActive(true);
		
		intelligent.text="Terrorist Intelligent:"+GameData.terroristsIntelligent;
		gCount.text=string.Empty+GameData.gCount_CustomMode;
		
		intelligentUISlider.sliderValue=(GameData.terroristsIntelligent-1)*0.01f;
	}
	
	/// <summary>
	/// With bSelectedLevel false, the reached level is marked as selected; with true, selectedLevel
	/// is marked. curSelectLevel is set to that same value on every pass of the loop.
	/// </summary>
	private void ShowLevel(bool bSelectedLevel)
	{
		level.gameObject.SetActive(true);
		
		Debug.Log("Map"+GameData.curMap);
		changeMode.text="PLEASE CHOOSE LEVEL";
		for(int i=0;i<levelCount;i++)
		{
			int l=curPage*levelCount+i+1;
			
			UILabel label=level.FindChild("Level"+(i+1)).FindChild("Num").GetComponent<UILabel>();
			label.text=string.Empty+l;
			
			UISprite background=level.FindChild("Level"+(i+1)).FindChild("Background").GetComponent<UISprite>();
			
			// In Custom mode selectCount stays 1, so only level 1 gets store_box8.
			int selectCount=1; 
            switch (GameData.curMode)
            {
                case GameMode.Custom:
                    break;
                case GameMode.Level:
                    {
                        selectCount = GameData.level_DefaultMode_MAP[GameData.curMap - 1];
                        break;
                    }
            }
			if(selectCount>=l)
				background.spriteName="store_box8";
			else
				background.spriteName="store_box7";
			
			
			if(!bSelectedLevel)
				curSelectLevel=selectCount;
			else
				curSelectLevel=selectedLevel;
			
			if(curSelectLevel==l)
			{
				background.spriteName="store_selected 1";
			}
		}
	}
	
}
