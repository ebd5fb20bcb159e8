// The game's five scenes, built as their scene files would be: objects with the game's
// components, their inspector fields filled in and their buttons wired. Values are made up
// and art is blank; no game logic lives here.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder runs inside Engine.Load while building is set, so Awake and OnEnable reach the
    /// objects only after the whole scene is wired.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("SplashScene", () => Add<SplashScreen>("Splash"));
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("Gun_Selection", GunSelection);
        // The Loading scene is one root object; its Loading component gets a separate root Image
        // that starts empty at fill 0.
        Engine.AddScene("Loading", () => Add<Loading>("LoadingScreen").fillImag = Bar("Bar", null, 0));
        Engine.AddScene("GamePlay", GamePlay);
    }

    /// <summary>
    /// The parent is set before the active flag, and during a build SetActive wakes nothing, so an
    /// object created inactive stays asleep until something activates it later.
    /// </summary>
    static GameObject Obj(string name, Component parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Any component can serve as parent, since only its transform is used.
    /// </summary>
    static T Add<T>(string name, Component parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    static Text Label(string name, Component parent, string text = "")
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static Image Bar(string name, Component parent, float fill)
    {
        Image bar = Add<Image>(name, parent);
        bar.fillAmount = fill;
        return bar;
    }

    static Button Btn(string name, Component parent, Action onClick)
    {
        Button button = Add<Button>(name, parent);
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// Indexes start at 1: Many(3, f) returns f(1), f(2) and f(3). This is why names below read
    /// Level1 to Level38 and arrays are indexed with i - 1.
    /// </summary>
    static T[] Many<T>(int count, Func<int, T> make) => Enumerable.Range(1, count).Select(make).ToArray();

    static void MainMenu()
    {
        CanvasMenu menu = Add<CanvasMenu>("Canvas");
        menu.gameObject.AddComponent<AudioSource>();
        menu.buttonSound = new AudioClip { name = "click" };
        // The main menu and the exit dialog are children of the canvas. The dialog starts
        // inactive, so taps on Yes and No are ignored until it is shown.
        Transform main = (menu.dailMainMenu = Obj("MainMenu", menu)).transform;
        Transform exit = (menu.dailExit = Obj("ExitDialog", menu, false)).transform;
        GameObject ambulance = Obj("Ambulance", main);
        Btn("Play", main, menu.BtnPlay);
        // BtnExit is handed the Ambulance object built just above.
        Btn("Exit", main, () => menu.BtnExit(ambulance));
        Btn("Rate", main, menu.RateNow);
        Btn("MoreGames", main, menu.MoreGames);
        Btn("Sound", main, menu.BtnSound);
        Btn("RemoveAds", main, menu.RemoveAds);
        Btn("Yes", exit, menu.BtnExitYes);
        Btn("No", exit, menu.BtnExitNo);

        LevelSelection levels = Add<LevelSelection>("LevelSelection", menu, false);
        // Both components share the one level selection object, which starts inactive.
        menu.dailLevelSelection = levels.dailLevelSelection = levels.gameObject;
        levels.Levels = Many(38, i =>
        {
            // Each level button passes its 1-based number and holds a _lock child and an empty
            // Text child.
            Button level = Btn("Level" + i, levels, () => levels.PressLevel(i));
            Obj("_lock", level);
            Label("Text", level);
            return level;
        });
        // names[m - 1][i - 1] is "Mode m mission i", giving four lists of 38, one per mode.
        string[][] names = Many(4, m => Many(38, i => "Mode " + m + " mission " + i));
        (levels.missions1, levels.missions2, levels.missions3, levels.missions4) = (names[0], names[1], names[2], names[3]);
        levels.gameObject.AddComponent<SetModeItems>().modes = Many(4, m => Obj("ModeItem" + m, levels));
        Btn("Back", levels, menu.LevelBack);
        Btn("ToMainMenu", levels, menu.BtnMainMenu);
        Btn("UnlockLevels", levels, levels.Unlocked_Levels);

        ModeSelection modes = Add<ModeSelection>("ModeSelection", menu);
        // The mode buttons are named from 1 but pass 0 to 3 to SelectMode.
        Many(4, m => Btn("Mode" + m, modes, () => modes.SelectMode(m - 1)));
        Btn("ModeBack", modes, modes.BackBtn);

        PlayerSelection players = Add<PlayerSelection>("PlayerSelection", menu);
        players.dailPlayerSelection = players.gameObject;
        // One inactive Loading object is shared by both fields.
        players.loading = menu.loading = Obj("Loading", menu, false);
        Many(2, p => Btn("Player" + p, players, () => players.PressPlayer(p)));

        StartAnimControll anim = Add<StartAnimControll>("StartAnimation");
        anim.gameObject.AddComponent<test>();
        Btn("StartPlay", anim, anim.playBtn);
    }

    static readonly string[] gunNames = { "Pistol", "AK47", "Shotgun", "Sniper" };

    static void GunSelection()
    {
        Gun_Selection shop = Add<Gun_Selection>("GunShop");
        shop.guns = Many(4, i =>
        {
            // Stats grow with i. The Pistol (i = 1) has 10 bullets, reload 1.5, damage 20 and
            // price 0; the Sniper (i = 4) has 40, 3, 80 and 2400.
            Guns_Specification gun = Add<Guns_Specification>(gunNames[i - 1], shop);
            (gun.bullets, gun.reloadTime, gun.damage, gun.price) = (10 * i, 1 + i / 2f, 20 * i, 800 * (i - 1));
            gun.gameObject.AddComponent<Rotate_Guns>().speed = 30;
            return gun.gameObject;
        });
        shop.bullet = Label("Bullets", shop);
        shop.reloadTime = Label("ReloadTime", shop);
        shop.damage = Label("Damage", shop);
        shop.price = Label("Price", shop);
        shop.total_cash = Label("Cash", shop);
        // The loop variable is fresh on each pass, so each of Left, Right and Back sends its own
        // lowercase word. Next is wired apart because its Button is kept in nextBtn.
        foreach (string button in new[] { "left", "right", "back" })
            Btn(char.ToUpper(button[0]) + button.Substring(1), shop, () => shop.Button_Click(button));
        shop.nextBtn = Btn("Next", shop, () => shop.Button_Click("next"));
        Btn("Buy", shop, shop.UnLock_Gun);
        Btn("Video", shop, shop.Show_Rewarded_Video);
        shop.noCashDialogue = Obj("NoCash", shop, false);
        // The Close button sits under the inactive NoCash dialog, so it answers taps only once the
        // dialog is active.
        Btn("Close", shop.noCashDialogue.transform, shop.noCashHide);
        No_Video_Available noVideo = Add<No_Video_Available>("NoVideo", shop);
        noVideo.no_Video_Panel = noVideo.gameObject;
        Btn("Cancel", noVideo, noVideo.cancel);
    }

    static void GamePlay()
    {
        GameManager game = Add<GameManager>("GameManager");
        game.btnSound = new AudioClip { name = "click" };
        // The HUD hangs under the GameManager object; the timer, pause and briefing controls go
        // here, and later sections add more to it.
        Transform hud = (game.dailGamePlay = Obj("HUD", game)).transform;
        game.m_text = Label("Timer", hud);
        Btn("Pause", hud, game.BtnPause);
        Btn("Briefing", hud, game.ShowMsnBriefing);
        Btn("HideBriefing", hud, game.HideMsnBriefingNow);
        game.hrnBtn = Obj("Horn", hud);
        game.sirenBtn = Obj("Siren", hud);
        // The Fade object carries the one Animator, which the enemy trigger below also uses.
        game.pnWait = Add<Animator>("Fade", game).gameObject;
        game.pnWait2 = Obj("Wait", game);
        game.pnSetting = Obj("Settings", game, false);
        // msnPanel is a RectTransform added to its own object, and the message and mission labels
        // are placed under that object.
        game.msnPanel = Add<RectTransform>("BriefingPanel", game);
        game.gameMsgs = Label("Message", game.msnPanel);
        Transform pause = (game.dailPause = Obj("PauseDialog", game, false)).transform;
        Btn("Resume", pause, game.BtnResume);
        Transform over = (game.dailGameOver = Obj("GameOver", game, false)).transform;
        Btn("Retry", over, game.BtnReplay);
        Btn("Quit", over, game.BtnMainMenu);
        Btn("MoreGames", over, game.BtnMoreGames);
        Btn("Rate", over, game.BtnRateGame);
        Transform complete = (game.dialLevelComplete = Obj("LevelCompleteDialog", game, false)).transform;
        // The field keeps the button's object, not the Button.
        game.nextBtn = Btn("Next", complete, game.NextBtn).gameObject;
        Btn("Replay", complete, game.BtnReplay);
        Btn("MainMenu", complete, game.BtnMainMenu);

        LevelManager levels = Add<LevelManager>("LevelManager");
        levels.TestLevel = 1;
        // Level objects are inactive and named Level1 to Level38, so Levels[3] is Level4.
        levels.Levels = Many(38, i => Obj("Level" + i, levels, false));
        // Since Level4 starts inactive, this MissionAI gets Awake and OnEnable only when that
        // level is activated, not at scene load.
        MissionAI night = Add<MissionAI>("NightMission", levels.Levels[3].transform);
        night.mission = Mission.Mission3;
        night.dirLight = Add<Light>("Sun");
        night.nightMode = new Material { name = "NightSky" };
        // Each level's target is 2 + i % 4, cycling 3, 4, 5, 2: Level1 needs 3 and Level4 needs 2.
        Add<LevelComplete>("LevelComplete").levelEnemyDeadTarget = Many(38, i => 2 + i % 4);

        GameObject player = Obj("Player");
        player.tag = "Player";
        // The Player and Flesh objects carry a Collider, so the enter, stay and exit commands can
        // pass them as the other collider.
        player.AddComponent<Collider>();
        player.AddComponent<FPSPlayer>();
        player.AddComponent<Player_Health>().health = Bar("HealthBar", hud, 1);
        GameObject[] weapons = Many(4, i => Add<WeaponBehavior>(gunNames[i - 1], player.transform).gameObject);
        weapons[0].GetComponent<WeaponBehavior>().haveWeapon = true;
        player.AddComponent<Unlok_Wepons>().wapons = weapons;
        Set_SniperMissions sniper = player.AddComponent<Set_SniperMissions>();
        (sniper.guns, sniper.sniper) = (weapons.Take(3).ToArray(), weapons[3]);
        Set_Player spawn = Add<Set_Player>("SetPlayer");
        spawn.fpsPlayer = player;
        // Spawn i sits at x = 100i, turned 30i degrees, so Spawn3 is at (300, 0, 0) facing 90
        // degrees. Ten statements follow, as many as the points.
        spawn.fpsPlayerPos = Many(10, i =>
        {
            Transform point = Obj("Spawn" + i, spawn).transform;
            (point.position, point.eulerAngles) = (new Vector3(100 * i, 0, 0), new Vector3(0, 30 * i, 0));
            return point;
        });
        spawn.missionTxt = Label("Mission", game.msnPanel);
        spawn.missionsStatment = Many(10, i => "Objective " + i + ": clear the area");
        Add<SmoothFollow>("Camera");

        GameObject truck = Obj("Truck");
        truck.AddComponent<Rigidbody>().isKinematic = true;
        ChangeController change = Add<ChangeController>("ChangeController");
        (change.truck, change.fpsPlayer, change.fpsPos) = (truck, player, Obj("TruckExit", truck.transform).transform);
        change.fpsPos.position = new Vector3(5, 0, 0);
        change.fpsControls = new[] { Obj("FootControls", hud) };
        change.rccControls = new[] { Obj("TruckControls", hud) };
        change.changeControllBtn = Btn("Change", hud, change.ChangeControll);
        // The Change button starts locked, and a tap on it does nothing until something makes it
        // interactable.
        change.changeControllBtn.interactable = false;
        change.mc = Add<MapCanvasController>("Map", hud);
        // TruckZone is a child of the truck, so it is active only while the truck is.
        Add<ChangeControll_Trigger>("TruckZone", truck.transform);

        Place_Bomb bomb = Add<Place_Bomb>("PlaceBomb");
        bomb.missionPanel = Obj("BombMission", hud);
        Btn("HideMission", bomb.missionPanel.transform, bomb.hideMissionPanel);
        bomb.bombPlacerObjects = Many(2, i =>
        {
            Trigger_BommPlace place = Add<Trigger_BommPlace>("BombPlace" + i, bomb);
            place.gameObject.AddComponent<MapMarker>();
            // Safe points are inactive root objects, not children of their bomb place, so hiding a
            // place leaves its point as it is.
            place.safePoint = Obj("SafePoint" + i, null, false);
            return place.gameObject;
        });
        LevelCompleteTrigger explosion = Add<LevelCompleteTrigger>("ExplosionTrigger");
        explosion.gameObject.AddComponent<AudioSource>();
        explosion.exp = new AudioClip { name = "explosion" };
        // The explosion scene starts as an inactive root object.
        explosion.expScene = Obj("Explosion", null, false);
        Add<PlayerFall>("FallZone");

        triggerEnemy enemyTrigger = Add<triggerEnemy>("EnemyTrigger");
        enemyTrigger.fadeAnim = game.pnWait.GetComponent<Animator>();
        enemyTrigger.missionPanel = Obj("Objective", hud, false);
        (enemyTrigger.scene1, enemyTrigger.scene2) = (Obj("Scene1"), Obj("Scene2"));
        GameObject flesh = Obj("Flesh");
        flesh.tag = "Flesh";
        flesh.AddComponent<Collider>();
        GameObject enemy = Obj("Enemy");
        enemy.AddComponent<CharacterDamage>();
        // The AK-47 label is an active HUD child from the start, and the reward component gets its
        // object.
        enemy.AddComponent<Give_Reward_Ak47>().ak47_Unlock_Txt = Label("AK47Unlocked", hud, "AK-47 unlocked").gameObject;

        Sound_Manager sound = Add<Sound_Manager>("SoundManager");
        sound.gameObject.AddComponent<AudioSource>();
        (sound.explossion, sound.shoot, sound.enemyDeath) = (new AudioClip { name = "explossion" }, new AudioClip { name = "shoot" }, new AudioClip { name = "enemyDeath" });
        Set_Env_Texture env = Add<Set_Env_Texture>("Environment");
        // Builds one MeshRenderer under the environment object with the given count of empty
        // material slots, wrapped in a one-element array. Tree gets 4 slots and Road1 gets 6.
        MeshRenderer[] Renderer(string name, int slots)
        {
            MeshRenderer renderer = Add<MeshRenderer>(name, env);
            renderer.materials = new Material[slots];
            return new[] { renderer };
        }
        (env.cliffs, env.grounds, env.trees) = (Renderer("Cliff", 1), Renderer("Ground", 1), Renderer("Tree", 4));
        (env.roads1, env.roads2, env.roads3) = (Renderer("Road1", 6), Renderer("Road2", 5), Renderer("Road3", 4));
        (env.cliff, env.ground, env.road, env.tree) = (new Material { name = "Cliff" }, new Material { name = "Ground" }, new Material { name = "Road" }, new Material { name = "Tree" });
    }
}
