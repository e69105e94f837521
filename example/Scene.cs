// The scene as Unity would load it, built in code: one object per script, each public field
// wired to an object or component named after it, widgets under the panel that shows them.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    /// <summary>Clears the scene before, builds this one and runs its first frame (every Start).</summary>
    public static void Build()
    {
        Engine.Clear();
        AndroidJavaClass.statics["lc.lcsdk.AdsManager.hasRewardAds"] = true;
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        GameObject ads = new GameObject("Ads");
        ads.AddComponent<Ads>();
        ads.AddComponent<AndroidRecMsg>();
        ShowMessage message = Script<ShowMessage>("Message");
        Fill(message, message.transform);
        GameObject sound = new GameObject("Sound");
        sound.AddComponent<AudioSource>();
        Fill(sound.AddComponent<GameSoundController>(), null);
        Fill(sound.AddComponent<GameSoundController2>(), null);
        Script<AdjustMinMap>("MinMap");
        Player player = Script<Player>("_Player");
        Script<GameSniper>("GameSniper");
        Script<GangsterAnimNew>("Gangster").gameObject.AddComponent<Animation>();

        StoreLineFire store = Script<StoreLineFire>("Store");
        // The map page is a panel of its own beside the store's, as StoreLineFire handles it.
        Fill(store, store.transform, "storeObj", "mapObj", "dLight", "map1Skybox");
        Fill(store, store.storeObj.transform, "weaponObj", "settingObj", "shopObj", "rankObj", "coins");
        Fill(store, store.settingObj.transform, "sensitivity", "sensitivityLabel");
        Fill(store, store.mapObj.transform, "mapSelected", "unlockSelected");
        Fill(store, store.rankObj.transform, "levelLabels", "customLabels");
        store.maps = new GameObject[3];
        for (int i = 0; i < store.maps.Length; i++)
        {
            store.maps[i] = new GameObject("Map" + (i + 1));
            store.maps[i].tag = "MAP";
            Engine.objects.Remove(store.maps[i]);
        }
        WeaponLineFire weapons = Script<WeaponLineFire>("Weapons");
        weapons.coins = store.coins;
        Fill(weapons, store.weaponObj.transform);

        LevelLineFire level = Script<LevelLineFire>("Level");
        Fill(level, level.transform, "levvelObj");
        Fill(level, level.levvelObj.transform, "changeMode", "mapSprite", "mapName", "m16", "phss", "allguns", "gangsterAndAiSet", "level");
        Fill(level, level.gangsterAndAiSet);
        for (int i = 1; i <= 15; i++)
        {
            Transform slot = Make(typeof(Transform), "Level" + i, level.level) as Transform;
            Make(typeof(UILabel), "Num", slot);
            Make(typeof(UISprite), "Background", slot);
        }

        PlayLineFire play = Script<PlayLineFire>("Play");
        play.playerObj = player.gameObject;
        Fill(play, play.transform, "playObj");
        Fill(play, Make(typeof(Transform), "levelGroup", play.playObj.transform) as Transform, "level");
        Fill(play, Make(typeof(Transform), "limitTimeGroup", play.playObj.transform) as Transform, "limitTime");
        Fill(play, play.playObj.transform);

        OverLineFire over = Script<OverLineFire>("Over");
        over.playObj = play.playObj;
        Fill(over, over.transform, "gameOverObj");
        Fill(over, over.gameOverObj.transform);
        RateLineFire rate = Script<RateLineFire>("Rate");
        Fill(rate, rate.transform, "rateObj");
        Fill(rate, rate.rateObj.transform);
        ExitLineFire exit = Script<ExitLineFire>("Exit");
        Fill(exit, exit.transform, "exitObj");
        Fill(exit, exit.exitObj.transform);

        MenuLineFire menu = Script<MenuLineFire>("Menu");
        // The panels that don't hide themselves at Start, as the level and rate panels do.
        menu.guiObjs = new GameObject[] { store.storeObj, store.mapObj, play.playObj, over.gameOverObj, exit.exitObj };
        Fill(menu, menu.transform, "menuObj");
        Fill(menu, menu.menuObj.transform);
        Engine.Step(0.1f);
    }

    static T Script<T>(string name) where T : MonoBehaviour
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Gives the script's named public fields (all that are still empty, when none is named) their
    /// objects under parent; an array's items are numbered from 1.
    /// </summary>
    static void Fill(MonoBehaviour script, Transform parent, params string[] names)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (field.GetValue(script) != null || (names.Length > 0 && Array.IndexOf(names, field.Name) < 0)
                || !typeof(UnityEngine.Object).IsAssignableFrom(type.IsArray ? type.GetElementType() : type))
            {
                continue;
            }
            if (type.IsArray)
            {
                Array items = Array.CreateInstance(type.GetElementType(), Count(field.Name));
                for (int i = 0; i < items.Length; i++)
                {
                    items.SetValue(Make(type.GetElementType(), field.Name + (i + 1), parent), i);
                }
                field.SetValue(script, items);
            }
            else
            {
                field.SetValue(script, Make(type, field.Name, parent));
            }
        }
    }

    /// <summary>Maps, store pages of guns and on-screen slots.</summary>
    static int Count(string field)
    {
        switch (field)
        {
            case "unlockSelected": return 2;
            case "mapSelected":
            case "levelLabels":
            case "customLabels": return 3;
            case "weaponsObjs": return 8;
            default: return 4;
        }
    }

    /// <summary>An asset (a clip, a material) by name, or an object with that component.</summary>
    static object Make(Type type, string name, Transform parent)
    {
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
        {
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        if (type == typeof(GameObject))
        {
            return go;
        }
        return type == typeof(Transform) ? go.transform : go.AddComponent(type);
    }
}
