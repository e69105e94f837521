/*
 * Shows the weapon store as pages of four guns out of eight. Page p and slot i stand for gun
 * p*4+i. ShowWeapons redraws the current page from GameData, showing unlock prices, bullet prices,
 * clip counts, stats and equip labels. ResponseWeaponsBtn changes pages, equips guns, buys bullets
 * or unlocks guns, saves the result through GameData, and then redraws the page.
 */
using UnityEngine;

public class WeaponLineFire : MonoBehaviour
{

    public GameObject[] weaponsObjs;

    private int curPage;
    private int curSelectedGun;

    /// <summary>
    /// pageCount times countInPage must equal weaponsCount, or some guns cannot be reached by
    /// paging.
    /// </summary>
    private int pageCount = 2;//How many pages.
    private int countInPage = 4;
    private int weaponsCount = 8;

    public GameObject[] bulletPriceBg;
    public UILabel[] bulletPrice;
    public GameObject[] unlockPriceBg;
    public UILabel[] unlockPrice;

    public GameObject[] equip;
    public UILabel[] equipLabel;

    public UILabel[] dmgsLabel;
    public UILabel[] fratesLabel;
    public UILabel[] bulletCount;

    public UILabel coins;
    public GameObject[] wlocks;

    /// <summary>
    /// Set in Start. StoreLineFire calls updateStoreData through it before every store screen.
    /// </summary>
    public static WeaponLineFire weaponLineFireScript;

    void Start()
    {
        weaponLineFireScript = this;
        curSelectedGun = GameData.curSelectedGun;
    }


    void Update()
    {

    }
    public void ShowWeapons()
    {

        // Hides every weapon model first, so guns from the previous page do not stay visible.
        foreach (GameObject item in weaponsObjs)
        {
            item.SetActiveRecursively(false);
        }

        for (int i = 0; i < countInPage; i++)
        {
            int gun = curPage * countInPage + i;//当前的索引值

            // Even when gun is past weaponsCount, the lookups below still index gunBActivate with
            // it. With the counts as set, gun never gets past weaponsCount.
            if (gun < weaponsCount)
            {
                weaponsObjs[curPage * countInPage + i].SetActiveRecursively(true);
            }

            // This always equals i, because gun is curPage*4+i. So the lock icons line up with the
            // other per-slot arrays.
            int slot = gun % countInPage; //当前在显示屏上的索引值
            if (GameData.gunBActivate[gun])
            {
                wlocks[slot].SetActiveRecursively(false);
            }
            else
            {
                wlocks[slot].SetActiveRecursively(true);
            }

            if (GameData.gunBActivate[gun])
            {
                unlockPrice[i].gameObject.SetActiveRecursively(false);
                bulletPriceBg[i].SetActiveRecursively(true);
                unlockPriceBg[i].SetActiveRecursively(false);
                bulletPrice[i].gameObject.SetActiveRecursively(true);
                bulletPrice[i].text = "x10  " + GameData.gunsBulletsPrice[gun] * 10;
                equip[i].SetActive(true);

            }
            else
            {
                unlockPrice[i].gameObject.SetActiveRecursively(true);
                unlockPrice[i].text = "" + GameData.gunsPrice[gun];
                bulletPriceBg[i].SetActiveRecursively(false);
                unlockPriceBg[i].SetActiveRecursively(true);
                bulletPrice[i].gameObject.SetActiveRecursively(false);
                equip[i].SetActive(false);
            }

            // A gun is marked as equipped if it fills either of the two saved slots. One slot is
            // for AWP or USP and the other is for every other gun, so two guns can show "Equiped"
            // at once.
            if (gun == GameData.curSelectedAwp || gun == GameData.curSelectedJiQiang)
            {
                equipLabel[i].text = "Equiped";
            }
            else
            {
                equipLabel[i].text = "Equip";
            }
            bulletCount[i].text = "" + GameData.gunsBulletsClip[gun] + "/X";
            // Stats are shown times 20 and truncated. For example, a value of 2.56 shows as 51.
            dmgsLabel[i].text = "" + ((int)(GameData.DMGS[gun] * 20));
            fratesLabel[i].text = "" + (int)(GameData.FRATES[gun] * 20);
        }
    }

    public void ShowWeapon()
    {
    }
    /// <summary>
    /// Button names carry a 1-based slot number that is turned into a gun index on the current
    /// page.
    /// </summary>
    public void ResponseWeaponsBtn(string btnname)
    {
        if (btnname.Equals("W_Next"))//下一组武器.
        {
            // Paging wraps at both ends. With two pages, Next from page 1 goes to 0, and Pre from
            // page 0 goes to 1.
            curPage = curPage + 1;
            if (curPage >= pageCount)
            {
                curPage = 0;
            }
            ShowWeapons();
        }
        else if (btnname.Equals("W_Pre"))//前一组武器.
        {
            curPage = curPage - 1;
            if (curPage <= -1)
            {
                curPage = pageCount - 1;
            }
            ShowWeapons();
        }
        else if (btnname.StartsWith("Equip"))//装备按钮.
        {
            int index = int.Parse(btnname.Replace("Equip", string.Empty));
            // For example, "Equip3" on page 1 gives 2 + 4, which is gun 6.
            curSelectedGun = index - 1 + curPage * countInPage;
            // A locked gun is not equipped, and the page is only redrawn.
            if (GameData.gunBActivate[curSelectedGun])
            {
                GameData.curSelectedGun = curSelectedGun;

                // AWP and USP are saved to the first equip slot. Every other gun replaces the
                // second.
                if (GameData.curSelectedGun == (int)Gun.AWP || GameData.curSelectedGun == (int)Gun.USP)
                {
                    GameData.saveCurSelectedAwp(GameData.curSelectedGun);
                }
                else
                {
                    GameData.saveCurSelectedJiQiang(GameData.curSelectedGun);
                }

            }
            ShowWeapons();
        }
        else if (btnname.StartsWith("BuyBullet"))
        {
            int index = int.Parse(btnname.Replace("BuyBullet", string.Empty));
            curSelectedGun = index - 1 + curPage * countInPage;
            // A nonzero result from ClickBuy is added to the saved clip count. Zero changes
            // nothing and skips the redraw.
            int res = GameData.ClickBuy(10, GameData.gunsBulletsPrice[curSelectedGun]);
            if (res != 0)
            {
                GameData.saveGunBulletsClip(curSelectedGun, GameData.gunsBulletsClip[curSelectedGun] + res);
                bulletCount[index - 1].text = "" + GameData.gunsBulletsClip[curSelectedGun] + "/X";
                coins.text = "" + GameData.coinCount;
                ShowWeapons();
            }
        }
        else if (btnname.StartsWith("UnlockBtn"))//解锁按钮.
        {
            int index = int.Parse(btnname.Replace("UnlockBtn", string.Empty));
            curSelectedGun = index - 1 + curPage * countInPage;
            // A nonzero result from Buy unlocks the gun and equips it into its slot right away.
            int res = GameData.Buy("1", GameData.gunsPrice[curSelectedGun]);
            if (res != 0)
            {
                GameData.saveGunBActivate(curSelectedGun, true);
                coins.text = "" + GameData.coinCount;
                GameData.curSelectedGun = curSelectedGun;
                if (GameData.curSelectedGun == (int)Gun.AWP || GameData.curSelectedGun == (int)Gun.USP)
                {
                    GameData.saveCurSelectedAwp(GameData.curSelectedGun);
                }
                else
                {
                    GameData.saveCurSelectedJiQiang(GameData.curSelectedGun);
                }
                ShowWeapons();
            }
        }

    }
    /// <summary>
    /// Called by StoreLineFire so that the coin label matches GameData.coinCount before each store
    /// screen or button.
    /// </summary>
    public void updateStoreData()
    {
        coins.text = "" + GameData.coinCount;
    }
}
