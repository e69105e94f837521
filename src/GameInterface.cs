using UnityEngine;

public class GameInterface
{
    /// <summary>
    /// Null until SetInterface runs, and until then every reward or pay message from AndroidRecMsg
    /// throws a NullReferenceException.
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
