/*
 * Drives the main store screen, which has map, shop, settings, weapon and rank panels, and starts
 * a match. ShowStore records the requested GameData.gameState and switches panels to match.
 * ResponseStoreBtn handles button names in two stages. Screen-wide buttons are matched first and
 * return early. Any other name is dispatched on the gameState that ShowStore last stored. Map
 * purchases, the sensitivity value and the current map are kept in GameData. The level panel,
 * weapon panel, play screen and ads are reached through static instance fields on other scripts.
 */
using UnityEngine;

public class StoreLineFire : MonoBehaviour
{
    public GameObject storeObj;
    public GameObject weaponObj;
    public GameObject settingObj;
    public GameObject shopObj;
    public GameObject mapObj;
    public GameObject rankObj;

    public UISlider sensitivity;
    public UILabel sensitivityLabel;

    public Light dLight;
    public Material map1Skybox;

    /// <summary>
    /// mapSelected holds one highlight per map, indexed by map number minus one. unlockSelected[0]
    /// and [1] are the lock markers for map entries 1 and 2 of GameData.mapBActivate.
    /// </summary>
    public GameObject[] mapSelected;
    public GameObject[] unlockSelected;

    public UILabel coins;

    public UILabel[] levelLabels;
    public UILabel[] customLabels;

    /// <summary>
    /// Set in Start. Until then it is null for any script that calls through it.
    /// </summary>
    public static StoreLineFire storeLineFireScript;

    public GameObject[] maps;

    void Start()
    {
        storeLineFireScript = this;
    }

    void Update()
    { 
    }

    /// <summary>
    /// Each named case stores its state in GameData.gameState and hides the level panel before it
    /// toggles the store panels. The weapon panel's coin label is refreshed first.
    /// </summary>
    public void ShowStore(GameState gameState)
    {
        WeaponLineFire.weaponLineFireScript.updateStoreData();
        switch (gameState)
        {
            case GameState.GAMEMAP:
                GameData.gameState = GameState.GAMEMAP;
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
                storeObj.SetActiveRecursively(true);
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(false);
                mapObj.SetActiveRecursively(true);
                rankObj.SetActive(false);
                // Clears every highlight so that only the current map is marked after the unlock
                // markers are set.
                for (int i = 0; i < mapSelected.Length; i++)
                {
                    mapSelected[i].SetActive(false);
                }
                if (GameData.mapBActivate[1])
                {
                    unlockSelected[0].SetActive(false);
                }
                else
                {
                    unlockSelected[0].SetActive(true);
                }
                if (GameData.mapBActivate[2])
                {
                    unlockSelected[1].SetActive(false);
                }
                else
                {
                    unlockSelected[1].SetActive(true);
                }
                // curMap is 1-based, so map 1 lights mapSelected[0].
                mapSelected[GameData.curMap - 1].SetActive(true);
                break;
            case GameState.GAMESHOP:
                GameData.gameState = GameState.GAMESHOP;
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
                storeObj.SetActiveRecursively(true);
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(true);
                mapObj.SetActive(false);
                rankObj.SetActive(false);
                break;
            case GameState.GAMESETTING:
                GameData.gameState = GameState.GAMESETTING;
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
                mapObj.SetActive(false);
                storeObj.SetActiveRecursively(true);
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(true);
                shopObj.SetActiveRecursively(false);
                rankObj.SetActive(false);
                // Inverse of OnSensitivity, so the slider goes back to the stored value. For
                // example, 0.53 becomes (0.53 - 0.03) * 100 = 50, which gives 0.5; rounded, as the
                // float difference can fall just below the hundredth.
                sensitivity.sliderValue = Mathf.RoundToInt((GameData.sensitivityValue - 0.03f) * 100)*0.01f;
                break;
            case GameState.GAMESWITCHWEAPONS:
                GameData.gameState = GameState.GAMESWITCHWEAPONS;
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
                mapObj.SetActive(false);
                storeObj.SetActiveRecursively(true);
                weaponObj.SetActiveRecursively(true);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(false);
                rankObj.SetActive(false);
                WeaponLineFire.weaponLineFireScript.ShowWeapons();
                WeaponLineFire.weaponLineFireScript.ShowWeapon();
                break;
            case GameState.GAMERANK:
                GameData.gameState = GameState.GAMERANK;
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
                mapObj.SetActive(false);
                storeObj.SetActiveRecursively(true);
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(false);
                rankObj.SetActive(true);
                // Indexes customLabels with the same i as levelLabels, so it needs at least as
                // many entries.
                for (int i = 0; i < levelLabels.Length; i++)
                {
                    levelLabels[i].text = "" + GameData.level_DefaultMode_MAP[i];
                    customLabels[i].text = "" + GameData.custom_DefaultMode_MAP[i];
                }
                break;
            // Reached for GAMEMENU, GAMEPLAY and any other state. It hides every panel and leaves
            // GameData.gameState unchanged.
            default:
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
                storeObj.SetActiveRecursively(false);
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(false);
                mapObj.SetActive(false);
                rankObj.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Starts a match on the current map. gameState is set to GAMEPLAY before ShowStore, because
    /// ShowStore's default branch hides all panels without storing a state.
    /// </summary>
    private void ShowPlayDeleay()
    {
        LevelLineFire.levelLineFireScript.ShowLevelLineFire(false);
        GameData.curMapPos = GameData.curMap;
        // CreateMap takes a 0-based index. For example, curMap 2 loads maps[1].
        CreateMap(GameData.curMapPos - 1);
        GameData.gameState = GameState.GAMEPLAY;
        ShowStore(GameState.GAMEPLAY);
        GameSniper.gameSniperScript.startGame();
        PlayLineFire.playLineFireScript.updatePlayData();
        AdsManager.HideBanner();
    }

    /// <summary>
    /// Refreshes the coin label, then handles screen-wide buttons, each of which returns. Names
    /// that match none of them fall through to the switch on the current gameState.
    /// </summary>
    public void ResponseStoreBtn(string btnname)
    {
        WeaponLineFire.weaponLineFireScript.updateStoreData();
        if ("CoinsBtn".Equals(btnname))
        {
            ShowStore(GameState.GAMESHOP);
            return;
        }
        else if ("SettingsBtn".Equals(btnname))
        {
            ShowStore(GameState.GAMESETTING);
            return;
        }
        else if ("MapBtn".Equals(btnname))
        {
            ShowStore(GameState.GAMEMAP);
            return;
        }
        else if ("WeaponsBtn".Equals(btnname))
        {
            ShowStore(GameState.GAMESWITCHWEAPONS);
            return;
        }
        else if ("PlayBtn".Equals(btnname))
        {
            // The first press opens the level panel. A press made while gameState is GAMELEVEL
            // shows an ad and starts the match. The first branch does not return, so it continues
            // into the state switch below.
            if (GameData.gameState != GameState.GAMELEVEL)
            {
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(false);
                mapObj.SetActive(false);
                rankObj.SetActive(false);
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(true);
            }
            else
            {
                AdsManager.ShowAdsLc();
                ShowPlayDeleay();
                return;
            }
        }
        else if ("BackBtn".Equals(btnname))
        {
            ShowStore(GameState.GAMEMENU);
            MenuLineFire.menuLineFireScript.ShowMenu();
            return;
        }
        else if ("RankBtn".Equals(btnname))
        {
            ShowStore(GameState.GAMERANK);
            return;
        }
        else if ("TaskBtn".Equals(btnname))
        {
            // Does nothing and returns.
            return;
        }
        else if ("SniperBtn".Equals(btnname))
        {
            GameManager.OpenDownload("com.sniper.feeling");
            return;
        }
        else if ("FreeCoinsBtn".Equals(btnname))
        {
            AdsManager.ShowRewardAds();
            return;
        }
        // Only map, shop and rank states act on names here. The settings state ignores them.
        switch (GameData.gameState)
        {
            case GameState.GAMEMAP:
                if (btnname.StartsWith("Map"))
                {
                    // For example, "Map3" gives index 3 and newIndex 2. This checks
                    // mapBActivate[2] and, if the map is locked, charges mapPrice[1].
                    var index = int.Parse(btnname.Replace("Map", string.Empty));
                    var newIndex = index - 1;
                    if (!GameData.mapBActivate[newIndex])
                    {
                        int res = GameData.Buy("1", GameData.mapPrice[newIndex - 1]);
                        // A zero result from Buy returns here, so the map is neither unlocked nor
                        // selected.
                        if (res != 0)
                        {
                            GameData.saveMapBActivate(newIndex, true);
                            coins.text = "" + GameData.coinCount;
                            // Redrawing the map panel sets the highlight back to the old curMap.
                            // The loop below then moves it to the map just bought.
                            ShowStore(GameState.GAMEMAP);
                        }
                        else
                        {
                            return;
                        }
                    }
                    for (int i = 0; i < mapSelected.Length; i++)
                    {
                        mapSelected[i].SetActive(false);
                    }
                    mapSelected[index - 1].SetActive(true);
                    GameData.curMap = index;
                }

                // Every name that reaches this point in the map state closes the store panels and
                // opens the level panel, including names that do not start with "Map".
                weaponObj.SetActiveRecursively(false);
                settingObj.SetActiveRecursively(false);
                shopObj.SetActiveRecursively(false);
                mapObj.SetActive(false);
                rankObj.SetActive(false);
                LevelLineFire.levelLineFireScript.ShowLevelLineFire(true);
                break;
            case GameState.GAMESHOP:
                // Both shop buttons show the same rewarded ad.
                if ("FreeCoinsBtnShop".Equals(btnname))
                {
                    AdsManager.ShowRewardAds();
                }
                else if ("PayCoinsBtnShop".Equals(btnname))
                {
                    AdsManager.ShowRewardAds();
                }
                break;
            case GameState.GAMESETTING:
                break;
            case GameState.GAMERANK:
                if ("Rank".Equals(btnname))
                {
                    U3dCall.ShowLeaderboardsRequested();
                }
                else if ("ACHV".Equals(btnname))
                {
                    int maxLevel = 0;
                    for (int i = 0; i < GameData.level_DefaultMode_MAP.Length; i++)
                    {
                        if (maxLevel < GameData.level_DefaultMode_MAP[i])
                            maxLevel = GameData.level_DefaultMode_MAP[i];
                    }
                    U3dCall.ShowAchievementsRequested();
                }
                else if (btnname.StartsWith("LevelBtn"))
                {
                    // The parsed index is not passed on. Every level and custom button opens the
                    // same leaderboard call.
                    int index = int.Parse(btnname.Replace("LevelBtn", string.Empty));
                    U3dCall.ShowLeaderboardsRequested();
                }
                else if (btnname.StartsWith("CustomlBtn"))
                {
                    int index = int.Parse(btnname.Replace("CustomlBtn", string.Empty));
                    U3dCall.ShowLeaderboardsRequested();
                }
                break;
        }
    }

    /// <summary>
    /// Deletes every object tagged "MAP" before it instantiates the chosen prefab. The lookup runs
    /// first, so the new map is never caught by it. Every map gets the same light intensity and
    /// skybox.
    /// </summary>
    private void CreateMap(int index)
    {
        GameObject[] destoryMaps = GameObject.FindGameObjectsWithTag("MAP");
        foreach (GameObject destoryMap in destoryMaps)
        {
            Destroy(destoryMap.gameObject);
        }
        Instantiate(maps[index]);
        dLight.intensity = 0.3f;
        RenderSettings.skybox = map1Skybox;
    }

    /// <summary>
    /// Snaps the slider to whole hundredths and adds 0.03. For example, a slider value of 0.567
    /// truncates to 56 and gives 0.59. A 0 to 1 slider maps to 0.03 to 1.03.
    /// </summary>
    public void OnSensitivity()
    {
        GameData.sensitivityValue = 0.03f + ((int)(sensitivity.sliderValue * 100)) * 0.01f;
        sensitivityLabel.text = "Adjust Sensitivity:" + GameData.sensitivityValue;
    }


}
