/*
 * Shows an exit popup that sets the game state to GAMEEXIT while open and puts the saved earlier
 * state back on "Close". ShowExit must run first so that state is saved. Other buttons, picked by
 * name, rate the game, quit, or open store pages.
 */
using UnityEngine;

public class ExitLineFire : MonoBehaviour
{
	public static ExitLineFire exitLineFire;
	
	public GameObject exitObj;
	private GameState preState;
	public GameObject rate;
		public GameObject exit;
public TweenScale ts;
	void Start ()
	{
		exitLineFire=this;
	}
	void Update ()
	{	
	}
	
	/// <summary>
	/// With bExit true, both the exit and rate buttons are shown; with false, both are hidden and
	/// the rest of the popup still opens and plays its scale tween.
	/// </summary>
	public void ShowExit(bool bExit)
	{
		preState=GameData.gameState;
		GameData.gameState=GameState.GAMEEXIT;
		exitObj.SetActive(true);
		if(bExit)
		{
			exit.SetActive(true);
			rate.SetActive(true);
		}
		else
		{
			exit.SetActive(false);	
			rate.SetActive(false);
		}
		ts.Reset();
		ts.Play(true);
	}

	
	public void ExitBtnResponse(string btnname)
	{
		switch(btnname)
		{
			case "Close":
				GameData.gameState=preState;
				exitObj.SetActive(false);
				break;
			case "Rate":
				U3dCall.RateGame();
				break;
			case "Exit":
				Application.Quit();
				break;
			case "Game1":
				GameManager.OpenDownload("com.sniper.spgw");
				break;
			case "Game2":
				GameManager.OpenDownload("com.sniper.feeling");
				break;
		}
	}
}
