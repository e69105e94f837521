/*
 * Rate popup. ShowRate saves the current game state and sets GAMERATE; "Close" restores that state
 * and hides the popup, while "Rate" leaves the popup open.
 */
using UnityEngine;

public class RateLineFire : MonoBehaviour
{
	public GameObject rateObj;
	private GameState preState;
	public static RateLineFire rateLineFire;
	public TweenScale ts;
	
	void Start ()
	{
		rateLineFire=this;
		rateObj.SetActive(false);
	}
	
	void Update ()
	{	
	}
	public void ShowRate()
	{
		preState=GameData.gameState;
		GameData.gameState=GameState.GAMERATE;
		rateObj.SetActive(true);
		ts.Reset();
		ts.Play(true);
	}
	
	public void RateBtnResponse(string btnname)
	{
		switch(btnname)
		{
			case "Close":
				GameData.gameState=preState;
				rateObj.SetActive(false);
				break;
			case "Rate":
				U3dCall.RateGame();
				break;
		}
	}
}
