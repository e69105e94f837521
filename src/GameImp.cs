/*
 * Grants 5000 saved coins and shows a notice for every reward message, whatever its name.
 */
using UnityEngine;

public class GameImp : GameInterface
{
    public static int fr = -1;
    public override void Reward(string rewardItem)
    {
		GameData.saveCoinCount(GameData.coinCount + 5000);
		ShowMessage.showMessageScript.showMsg("Got 5000 Coins.");
    }
}
