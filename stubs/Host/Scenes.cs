// The scenes as the Unity scenes held them: the objects, the scripts on them, the prefabs they use
// and the panels hidden at start. No game logic: that stays in src/.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Session
{
    static readonly string[] roleInformation =
    {
        "HP", "Attack", "Defence", "MagicDefence", "MP", "DoubleHit", "Gold", "EXP", "Effect", "YewllowKey", "BlueKey",
        "RedKey", "GreenKey", "BlackKey", "IronKey", "Broken", "Title", "Floor", "NickName", "Difficulty", "GameName"
    };

    static readonly string[] effects =
    {
        "hitEffect1Base", "ChaosExplosion", "blackHoleBase", "deathExplosionBase", "demoEffect",
        "lightningExplosionBase", "BlindBase", "heiyezhihuo"
    };

    static readonly string[] hiddenAtStart =
    {
        "NPC", "SaveFile", "Shop", "FloorJump", "MonsterManual", "SelectNickname", "Deposit", "SettingPanel",
        "MovePanel", "PlayScene", "Star/SelectionDifficulty", "Star/FirstChapter", "ADAnimation/Image"
    };

    void Load(string scene)
    {
        EngineLoop.Clear();
        printed.Clear();
        shownTexts.Clear();
        Scene = scene;
        output.Add("scene " + scene);
        // building stays true while the scene is put together, so OnActiveSet and OnTextSet in
        // Session print nothing about the objects being made; it is cleared only once the top
        // object has been switched on.
        building = true;
        root = null;
        cell = 1;
        GameObject top;
        switch (scene)
        {
            case "Star": top = Star(); break;
            case "Loading": top = Loading(); break;
            case "Login": top = new GameObject("LoginBmob"); top.SetActive(false); top.AddComponent<LoginBmob>(); break;
            case "Test": top = Test(); break;
            default: throw new ArgumentException("no scene " + scene);
        }
        // Unity loads a scene from its saved file; here each top object is built while inactive
        // and switched on only at this point, so the scripts added under it start only once every
        // object and component of the scene is in place.
        top.SetActive(true);
        root = scene == "Test" ? null : top.transform;
        building = false;
    }

    GameObject Star()
    {
        cell = 3;
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(21, 50, 21);
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        new GameObject("EventSystem").AddComponent<EventSystem>();

        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        canvas.AddComponent<UIManager>();
        canvas.AddComponent<Main>();
        canvas.AddComponent<Dialog>();
        canvas.AddComponent<ShortCutKey>();
        canvas.AddComponent<OtherSetting>();
        canvas.AddComponent<HelloBmob>();
        canvas.AddComponent<AudioSource>();
        Transform c = canvas.transform;
        foreach (string name in hiddenAtStart) c.Find(name).gameObject.SetActive(false);

        for (int i = 1; i <= 3; i++) c.Find("SaveFile/Scroll View/Viewport/Content/SaveFileItem" + i);
        Add<SaveData>(c, "SaveFile");
        Add<Shop>(c, "Shop");
        Add<FloorJump>(c, "FloorJump");
        Add<MonsterManual>(c, "MonsterManual");
        for (int i = 1; i <= 4; i++)
        {
            c.Find("SelectNickname/Image/SelectHeadImage/Head" + i + "/Frame");
            c.Find("SelectNickname/Image/SelectHeadImage/Head" + i + "/Image");
        }
        Add<RegisterButton>(c, "SelectNickname");
        Add<Deposit>(c, "Deposit");
        Add<MusicZone>(c, "PlayScene/MusicZone");
        string[] directions = { "Up", "Down", "Left", "Right" };
        for (int i = 0; i < 4; i++) Add<OnButtonPressed>(c, "PlayScene/Direction/" + directions[i]).dir = i;
        TextMeshProUGUI tmp = c.Find("PlayScene/Show/Introduce").GetComponent<TextMeshProUGUI>();
        foreach (string name in roleInformation) Add<Manual>(c, "PlayScene/Show/RoleInformation/" + name).tmp = tmp;
        Add<OpeningAnimation>(c, "Star/Start");
        Add<Dekaron>(c, "Dekaron");
        Add<ADAnimation>(c, "ADAnimation");
        Add<AdViewDemo>(c, "AdViewDemo");
        Add<UnityADManager>(c, "UnityADManager");

        GameObject hero = Prefab("Prefab/999");
        hero.AddComponent<Identity>();
        hero.AddComponent<Magic>();
        hero.AddComponent<MoveFuntion>();
        hero.AddComponent<Collider>();
        foreach (string name in effects)
        {
            GameObject effect = Prefab("Prefab/" + name);
            effect.AddComponent<EffectScale>().shift = 3;
            effect.AddComponent<RandomRotate>();
            effect.AddComponent<DestroyEffect>();
            Child(effect, "Particle").AddComponent<ParticleSystem>();
        }
        GameObject row = Prefab("TestMainItem/MonsterManual");
        Child(row, "Text").AddComponent<Text>();
        Child(row, "Image").AddComponent<Image>();
        Child(Prefab("TestMainItem/MonsterDamageText"), "Text").AddComponent<Text>();
        GameObject floor = Prefab("TestMainItem/Floor");
        floor.AddComponent<Button>();
        Child(floor, "Text").AddComponent<Text>();
        return canvas;
    }

    GameObject Loading()
    {
        GameObject top = new GameObject("Loading");
        top.SetActive(false);
        Transform t = top.transform;
        t.Find("Panel").GetComponent<Button>().interactable = false;
        t.Find("Panel/TextItem").gameObject.SetActive(false);
        Loading loading = top.AddComponent<Loading>();
        loading.slider = t.Find("Panel/Slider").GetComponent<Slider>();
        loading.percent = t.Find("Panel/Percent").GetComponent<Text>();
        return top;
    }

    GameObject Test()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(6, 20, 6);
        camera.AddComponent<Camera>();
        GameObject dropdown = new GameObject("Dropdown");
        dropdown.AddComponent<TMP_Dropdown>();
        dropdown.AddComponent<CameraFly>();
        GameObject top = new GameObject("Astar");
        top.SetActive(false);
        Astar astar = top.AddComponent<Astar>();
        astar.cube = Resources.Load<GameObject>("Prefab/Cube");
        astar.point = Resources.Load<GameObject>("Prefab/Point");
        astar.floor = Resources.Load<GameObject>("Prefab/Floor");
        for (int i = 0; i < 13; i++)
        {
            for (int j = 0; j < 13; j++)
            {
                GameObject tile = Child(top, "Floor");
                tile.tag = "Floor";
                tile.transform.localPosition = new Vector3(i, 0, j);
                tile.AddComponent<Collider>();
            }
        }
        return top;
    }

    static T Add<T>(Transform canvas, string path) where T : Component
    {
        return canvas.Find(path).gameObject.AddComponent<T>();
    }

    static GameObject Prefab(string path)
    {
        GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
        EngineLoop.RegisterPrefab(path, prefab);
        return prefab;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }
}
