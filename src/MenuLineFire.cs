/*
 * Runs the main menu and also handles the Escape key for the whole game. Start hides every object
 * in guiObjs, shows the menu and sets GAMEMENU. Escape is routed, by GameData.gameState, to the
 * back or exit handler of the screen that owns that state. Menu buttons open the store in map or
 * shop mode, or call GameManager and AdsManager. The exit and more-games buttons pass a method
 * that opens the exit popup with or without its exit and rate buttons.
 */
using UnityEngine;

public class MenuLineFire : MonoBehaviour
{
  
	public GameObject menuObj;
	
	public GameObject[] guiObjs;
	private int curMapPage;
	public static MenuLineFire menuLineFireScript;
	
	// Use this for initialization
	void Start ()
	{
		menuLineFireScript=this;
		foreach(GameObject go in guiObjs)
		{
			go.SetActiveRecursively(false);
		}
		menuObj.SetActiveRecursively(true);
		ShowMenu();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// States missing from this switch, such as GAMELEVEL, GAMEEXIT and GAMERATE, ignore
		// Escape.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			switch(GameData.gameState)
			{
				case GameState.GAMEPLAY:
					PlayLineFire.playLineFireScript.ResponsePlayBtn("BackBtn");
					break;
				case GameState.GAMEMENU:
					 menuLineFireScript.MenuBtnResponse("ExitBtn");
					break;
				case GameState.GAMESWITCHWEAPONS:
				case GameState.GAMESETTING:
				case GameState.GAMESHOP:
				case GameState.GAMESTORE:
				case GameState.GAMEMAP:
					 StoreLineFire.storeLineFireScript.ResponseStoreBtn("BackBtn");
					break;
				// On the game-over screen, Escape acts as the Shop button, which opens the weapon
				// or settings store with equal chance.
				case GameState.GAMEOVER:
					OverLineFire.overLineFireScript.ResponseGameOverBtn("ShopBtn");
					break;
			}
		}
	}
	
	public void MenuBtnResponse(string btnname)
	{
		if(("PlayBtn").Equals(btnname))
		{
			menuObj.SetActiveRecursively(false);
			StoreLineFire.storeLineFireScript.ShowStore(GameState.GAMEMAP);
		}
		else if(("CoinsBtn").Equals(btnname))
		{
			menuObj.SetActiveRecursively(false);
			StoreLineFire.storeLineFireScript.ShowStore(GameState.GAMESHOP);
		}
		else if(("ShareBtn").Equals(btnname))
		{
			GameManager.ShareOther();	
		}
		else if(("RateBtn").Equals(btnname))
		{
			GameManager.RateGame();
		}
		else if(("ExitBtn").Equals(btnname))
		{
			// ShowExitDialogDeleay is handed to GameManager.ExitGame, not called here.
			GameManager.ExitGame(ShowExitDialogDeleay);
		}
		else if(("MoreBtn").Equals(btnname))
		{
			GameManager.MoreGame(ShowMoreGames);
		}
		else if(("SniperBtn").Equals(btnname))
		{
			GameManager.OpenDownload("com.sniper.spgw");	
		}
		else if(("Game1Btn").Equals(btnname))
		{
			GameManager.OpenDownload("com.lu.tpshoot");	
		}
		else if(("FreeCoinsBtn").Equals(btnname))
		{
			AdsManager.ShowRewardAds();
		}
		else if(("PrivateBtn").Equals(btnname))
		{
			GameManager.OpenPrivateURL();
		}
	}
	
	public void ShowExitDialogDeleay()
	{
		AdsManager.ShowAdsExitLc();
		ExitLineFire.exitLineFire.ShowExit(true);
	}
	
	public void ShowMoreGames()
	{
		AdsManager.ShowAdsLc();
		ExitLineFire.exitLineFire.ShowExit(false);
	}
	
	public void ShowMenu()
	{
		GameData.gameState=GameState.GAMEMENU;
		menuObj.SetActiveRecursively(true);
		
		// The coin label is refreshed only when the menu is shown.
		coins.text=string.Empty+GameData.coinCount;
	}
	
	public UILabel coins;
}
