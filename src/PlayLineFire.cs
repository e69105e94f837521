/*
 * Runs the in-game HUD. Each frame during GAMEPLAY it swaps the zoom slider with the switch and
 * back buttons as aiming starts or stops, and blinks the medkit and ammo icons at zero count.
 * ResponsePlayBtn sets Player flags, switches weapons through GameSniper, or buys ammo and medkits
 * with GameData.ClickBuy, then refreshes the labels through updatePlayData. ShowPlay enters play
 * state and, in Level mode, starts the ShowTime countdown, which ends the round as lost at zero.
 */
using UnityEngine;
using System.Collections;

public class PlayLineFire : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so other scripts can reach it only after this object's Start has run.
	/// </summary>
	public static PlayLineFire playLineFireScript;
	// Use this for initialization
	void Start ()
	{
		playLineFireScript=this;
		// The starting field of view places the slider's 0..1 value across fovmin..fovmax.
		preCameraFovSV=cameraFovS.sliderValue;
		GameData.fov=cameraFovS.sliderValue*(GameData.fovmax-GameData.fovmin)+GameData.fovmin;
	}
	
	public GameObject playerObj;
	public GameObject playObj;
	public GameObject Slight;
	public UISlider cameraFovS;
	
	/// <summary>
	/// Last slider value applied to the camera; DoCameraFovS measures movement against it.
	/// </summary>
	private float preCameraFovSV;
	
	public GameObject backObj;
	public GameObject switchObj;
	public GameObject hideObj;
	public GameObject nohideObj;
	public Joystick js;
	public UILabel gunClip;
	public UILabel medicalCount;
	public UILabel coinsCount;
	public UISlider bloodValue;
	public UILabel gCount;
	public UILabel level;
	public UILabel killCount;
	public UILabel limitTime;
	float playTime=0;
	private Player playerScript;
	public UISlicedSprite medicalSS;
	public UISlicedSprite clipSS;
	public UISlicedSprite gSS;
	/// <summary>
	/// Time.time of the last blink toggle. SSColor uses this one value for every sprite passed to
	/// it.
	/// </summary>
	private float timeS;
	/// <summary>
	/// Time of the last weapon switch, used for a one-second cooldown.
	/// </summary>
	private float switchWTime;
	// Update is called once per frame
	void Update ()
	{
		if(GameData.gameState!=GameState.GAMEPLAY)
			return;
		
		if(Player.bSight&&!cameraFovS.gameObject.active)
		{
			cameraFovS.gameObject.SetActiveRecursively(true);
			switchObj.gameObject.SetActiveRecursively(false);
			backObj.gameObject.SetActiveRecursively(false);
		}
		else if(!Player.bSight&&cameraFovS.gameObject.active)
		{
			cameraFovS.gameObject.SetActiveRecursively(false);	
			switchObj.gameObject.SetActiveRecursively(true);
			backObj.gameObject.SetActiveRecursively(true);
		}
		
		
		SSColor(medicalSS,GameData.medicalCount);
		// While gun 8 is selected, its clip count drives gSS; for any other gun, the count drives
		// clipSS.
		if(GameData.curSelectedGun==8)
		{
			SSColor(gSS,GameData.gunsBulletsClip[GameData.curSelectedGun]);	
		}
		else
		{
			SSColor(clipSS,GameData.gunsBulletsClip[GameData.curSelectedGun]);	
		}
	}
	
	/// <summary>
	/// At a count of zero or less, flips the sprite between white and red when more than 0.5
	/// seconds have passed since the last flip, which makes it blink. At a positive count it sets
	/// white, but only after timeS has been set by some earlier flip.
	/// </summary>
	public void SSColor(UISlicedSprite ss,int count)
	{
			if(count<=0)
			{
				if(Time.time-timeS>0.5f)
				{
					timeS=Time.time;
					if(ss.color==Color.white)
					{
						ss.color=Color.red;
					}
					else
					{
						ss.color=Color.white;
					}
				}
			}
			else
			{
				if(timeS!=0)
				{
					ss.color=Color.white;
				}
			}
	}
	
	/// <summary>
	/// Handed to GameManager.BackMenu. Saves bullets, destroys every object tagged GangstersDeath
	/// or Gangsters, hides the HUD, then opens the map or weapon store. Random.Range(0,2) returns 0
	/// or 1, so each store is picked half the time.
	/// </summary>
	private void BackDeleay()
	{
		AdsManager.ShowBanner();
		GameData.saveGunBullets();
		GameObject[] gangstersDeaths=GameObject.FindGameObjectsWithTag("GangstersDeath"); 
		foreach(GameObject go in gangstersDeaths)
		{
			Destroy(go.gameObject);
		}
		
		gangstersDeaths=GameObject.FindGameObjectsWithTag("Gangsters"); 
		foreach(GameObject go in gangstersDeaths)
		{
			Destroy(go.gameObject);
		}
		
		GameData.saveGunBullets();
		HidePlay();
		if(Random.Range(0,2)==0)
			StoreLineFire.storeLineFireScript.ShowStore(GameState.GAMEMAP);
		else
			StoreLineFire.storeLineFireScript.ShowStore(GameState.GAMESWITCHWEAPONS);
	}
	
	public void ResponsePlayBtn(string btnname)
	{
		if(("ReloadBtn").Equals(btnname))
		{
			Player.bPressedReloadBtn=true;
		}
		else if(("JumpBtn").Equals(btnname))
		{
			Player.bPressedJumpBtn=true;
		}
		else if(("SlightBtn").Equals(btnname))
		{
			Player.bPressedSightBtn=true;
			// The hide and shoot buttons apply only to the USP and AWP when aiming, following the
			// crouch state.
			if(GameData.curSelectedGun==(int)Gun.USP||GameData.curSelectedGun==(int)Gun.AWP)
			{
				if(Player.bSight)
				{
					// The Player on "_Player" is looked up once and kept in playerScript for later
					// presses.
					if(!playerScript)
					{
						playerScript=GameObject.Find("_Player").GetComponent<Player>();
					}
					if(playerScript.bSquat)
					{
						hideObj.SetActiveRecursively(true);
						nohideObj.SetActiveRecursively(false);
					}
					else
					{
						hideObj.SetActiveRecursively(false);
						nohideObj.SetActiveRecursively(true);
					}
				}
				else
				{
					hideObj.SetActiveRecursively(false);
					nohideObj.SetActiveRecursively(false);
				}
			}
		}
		else if(("BackBtn").Equals(btnname))
		{
			GameManager.BackMenu(BackDeleay);
		}
		else if(("HideBtn").Equals(btnname))
		{
			hideObj.SetActiveRecursively(false);
			nohideObj.SetActiveRecursively(true);
			if(!playerScript)
			{
				playerScript=GameObject.Find("_Player").GetComponent<Player>();
			}
			if(playerScript)
				playerScript.DoNoHide();
		}
		else if(("ShootBtn").Equals(btnname))
		{
			hideObj.SetActiveRecursively(true);
			nohideObj.SetActiveRecursively(false);
			if(!playerScript)
			{
				playerScript=GameObject.Find("_Player").GetComponent<Player>();
			}
			if(playerScript)
				playerScript.DoHide();
		}
		else if(("SwitchBtn").Equals(btnname))
		{
			// A press within one second of the last switch, or after Player.bGameOver is set, is
			// ignored.
			if(Time.time-switchWTime<=1||Player.bGameOver)	return;
			switchWTime=Time.time;
			
			hideObj.SetActiveRecursively(false);
			nohideObj.SetActiveRecursively(true);
			// Cycle: the USP or AWP goes to 9, 9 to 8, 8 to the saved JiQiang gun, any other to the
			// saved Awp gun.
			if(GameData.curSelectedGun==(int)Gun.USP||GameData.curSelectedGun==(int)Gun.AWP)
			{
				GameSniper.gameSniperScript.switchWeapon(9);
			}
			else if(GameData.curSelectedGun==9)
			{
				GameSniper.gameSniperScript.switchWeapon(8);
			}
			else if(GameData.curSelectedGun==8)
			{
				GameSniper.gameSniperScript.switchWeapon(GameData.curSelectedJiQiang);
			}
			else
			{
				GameSniper.gameSniperScript.switchWeapon(GameData.curSelectedAwp);	
			}
			updatePlayData();
			ShowWeaponSS();
		}
		else if(("ClipBtn").Equals(btnname))
		{
			// A nonzero ClickBuy result is added to the current gun's saved clip count. A zero
			// result changes nothing.
			int i=GameData.ClickBuy(5,GameData.gunsBulletsPrice[GameData.curSelectedGun]);
			if(i!=0)
			{
				GameData.saveGunBulletsClip(GameData.curSelectedGun,GameData.gunsBulletsClip[GameData.curSelectedGun]+i);
				updatePlayData();
			}
		}
		else if(("MedicalBtn").Equals(btnname))
		{
			if(GameData.medicalCount>0)
			{
				// At full health the medkit is not used. Otherwise it heals 40, capped at 100; for
				// example, 80 becomes 100. With no medkits the button tries to buy them instead.
				if(Player.lifeValue>=100)return;
				GameSoundController.gameSoundControllerScript.DrinkMedkitSound();
				Player.lifeValue+=40;
				if(Player.lifeValue>100)
					Player.lifeValue=100;
				GameData.saveMedical(--GameData.medicalCount);
			}
			else
			{
				int i=GameData.ClickBuy(5,GameData.medicalPrice);
				if(i!=0)
				{
					GameData.saveMedical(GameData.medicalCount+i);	
				}
			}
			updatePlayData();
		}
		else if(("GenageBtn").Equals(btnname))
		{
			// The first press switches to gun 8. Pressing again while on gun 8 buys through
			// ClickBuy(1, gun 8's price) and adds the result to its clips.
			if(GameData.curSelectedGun!=8)
			{
				GameSniper.gameSniperScript.switchWeapon(8);	
			}
			else
			{
				int i=GameData.ClickBuy(1,GameData.gunsBulletsPrice[8]);				
				if(i!=0)
				{
					GameData.saveGunBulletsClip(8,GameData.gunsBulletsClip[8]+i);
					updatePlayData();
				}
			}
			
		}
	}
	
	public void updatePlayData()
	{
		if(GameData.curSelectedGun==8)
		{
			// Gun 8 shows 0 here. Its total appears in gCount as clips times bullets per clip plus
			// loaded bullets; for example, 2 clips of 3 plus 1 gives 7.
			gunClip.text=string.Empty+0;
		}
		else
		{
			
		gunClip.text=string.Empty+GameData.gunBullets[GameData.curSelectedGun]+"/"+GameData.gunsBulletsClip[GameData.curSelectedGun];
		}
		medicalCount.text=string.Empty+GameData.medicalCount;
		coinsCount.text=string.Empty+GameData.coinCount;
		// lifeValue 0..100 is mapped onto the slider's 0..1.
		bloodValue.sliderValue=0.01f*Player.lifeValue;
		gCount.text=string.Empty+(GameData.gunsBulletsClip[8]*GameData.gunsBulletsPerClip[8]+GameData.gunBullets[8]);
		// Shows needKillCount minus gCountKilled_DefaultMode over needKillCount; for example, need
		// 10 and a value of 3 gives "7/10".
		killCount.text=string.Empty+(GameData.needKillCount-GameData.gCountKilled_DefaultMode)+"/"+GameData.needKillCount;
	}
	
	public GameObject yd;
	public void HideYD()
	{
		yd.SetActive(false);
	}
	
	public void HidePlay()
	{
		playObj.SetActiveRecursively(false);
		AdjustMinMap.minMap.SetActive(false);
	}
	
	public void ShowPlay()
	{	
		AdjustMinMap.minMap.SetActive(true);
		
		// The current sensitivity and intelligence values are saved each time play starts.
		GameData.saveSensitivityValue(GameData.sensitivityValue);
		GameData.saveTerroristsIntelligent(GameData.terroristsIntelligent);
		
		GameData.gameState=GameState.GAMEPLAY;
		playObj.SetActiveRecursively(true);
		hideObj.SetActiveRecursively(false);
		nohideObj.SetActiveRecursively(true);
		if(GameData.curMode==GameMode.Custom)
		{
			limitTime.transform.parent.gameObject.SetActive(false);
			level.transform.parent.gameObject.SetActive(false);
		}
		else
		{
			limitTime.transform.parent.gameObject.SetActive(true);
			level.transform.parent.gameObject.SetActive(true);
			level.text="L:"+LevelLineFire.curSelectLevel;
			StartShowTime();
		}
		// The yd object is shown while the saved descCount is 3 or less, so four times when
		// counting from 0. Invoke then calls HideYD by name after 10 seconds.
		if(GameData.descCount<=3)
		{
			yd.SetActive(true);
			GameData.saveDescCount(GameData.descCount+1);
			Invoke("HideYD",10);
		}
		else
		{
			yd.SetActive(false);
		}
		ShowWeaponSS();
	}
	
	public void DoCameraFovS()
	{
		if(Mathf.Abs(preCameraFovSV-cameraFovS.sliderValue)>=0.05f)
		{	
			// The change applies only when the slider has moved 0.05 or more. The value maps to
			// fovmin..fovmin+37; for example, 0.5 gives fovmin+18.5.
			GameData.fov=cameraFovS.sliderValue*37+GameData.fovmin;
			preCameraFovSV=cameraFovS.sliderValue;
			Camera.mainCamera.fov=GameData.fov;	
		}
		
	}
	
	public UISprite weaponSS;
	public void ShowWeaponSS()
	{
		Debug.Log("GameData.curSelectedGun:"+GameData.curSelectedGun);
		// Gun indices not listed keep the default sprite "WB_awp_2".
		string ssName="WB_awp_2";
		switch(GameData.curSelectedGun)
		{
			case 0:ssName="WX_MP7_2";break;
			case 1:ssName="WB_awp_2";break; 
			case 2:ssName="WX_AK47_2";break; 
			case 3:ssName="WX_PPSh41_2";break; 
			case 4:ssName="WX_awp2_2";break; 
			case 5:ssName="WX_Kriss_2";break; 
			case 6:ssName="WX_M16A2_2";break; 
			case 7:ssName="WX_XCR_2";break; 
			case 8:ssName="WX_HK417_2";break; 
			case 9:ssName="WX_Saiga12K_2";break; 
			case 10:ssName="WX_FNFAL_2";break; 
			case 11:ssName="WX_K1A1_2";break; 
			case 12:ssName="WX_XCR_2";break; 
		}
		weaponSS.spriteName=ssName;
	}
	
	public void StartShowTime()
	{
		playTime=Time.time;
		// Stopping by name before starting keeps a single countdown running, and playTime restarts
		// from now.
		StopCoroutine("ShowTime");
		StartCoroutine("ShowTime");
	}
	
	private IEnumerator ShowTime()
	{
		// secondsLeft starts at 1 so the loop is entered. Each second it is recomputed as
		// limitTime minus elapsed time, truncated; for example, a limit of 60 with 59.4 seconds
		// elapsed gives 0 and triggers a lost game over. Leaving GAMEPLAY ends the coroutine.
		int secondsLeft=1;
		while(secondsLeft>=0)
		{
			if(GameData.gameState!=GameState.GAMEPLAY)
			{
				StopCoroutine("ShowTime");
				yield break;
			}
			secondsLeft=(int)(GameData.limitTime-(Time.time-playTime));
			limitTime.text=string.Empty+secondsLeft;
			
			if(secondsLeft<=0)
			{
				Player.bGameOver=true;
				OverLineFire.overLineFireScript.showGameOver(false);
			}
			
			yield return new WaitForSeconds(1);
		}
	}
}
