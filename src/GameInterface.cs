using UnityEngine;

public class GameInterface
{
    /// <summary>
    /// Set by AndroidRecMsg.Start, which hands the game's GameImp to SetInterface.
    /// </summary>
    public static GameInterface gameInterface = null;
    public void SetInterface(GameInterface instance)
    {
        gameInterface = instance;
    }

    public virtual void Reward(string rewardItem)
    {
    }

    public virtual void Pay(string rewardItem)
    {
    }
}
