using UnityEngine;

public class Player : MonoBehaviour
{
	public static bool bSight=false;
	public static bool bPressedReloadBtn=false;
	public static bool bPressedJumpBtn=false;
	public static bool bPressedSightBtn=false;
	public static int lifeValue=100;
	public static bool bGameOver=false;
	public bool bSquat=false;

	/// <summary>
	/// Takes each pressed HUD button once. The jump moves the body, which is the engine's physics,
	/// so only its flag is cleared here.
	/// </summary>
	void Update()
	{
		if(bPressedSightBtn)
		{
			bPressedSightBtn=false;
			bSight=!bSight;
		}
		if(bPressedReloadBtn)
		{
			bPressedReloadBtn=false;
			// A reload fills the gun from one of its clips; with none left nothing happens.
			int gun=GameData.curSelectedGun;
			if(GameData.gunsBulletsClip[gun]>0)
			{
				GameData.gunBullets[gun]=GameData.gunsBulletsPerClip[gun];
				GameData.saveGunBulletsClip(gun,GameData.gunsBulletsClip[gun]-1);
				PlayLineFire.playLineFireScript.updatePlayData();
			}
		}
		bPressedJumpBtn=false;
	}

	public void DoHide()
	{
		bSquat=true;
	}

	public void DoNoHide()
	{
		bSquat=false;
	}
}
