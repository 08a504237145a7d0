// The host's part of the scenes: builds each scene's objects and wires their fields and buttons, as
// Unity's scene files would. Models, art and sounds are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each scene method builds its objects from nothing and assigns the game scripts' fields directly;
/// object names matter, because commands find objects by name.
/// </summary>
public static class Scenes
{
    /// <summary>The build's scene list. Indexes 1 and 3 (the player select) are not among these files: blank placeholders.</summary>
    public static void Register()
    {
        // A scene's place in this list is its build index, as Application.LoadLevel(int) takes it,
        // so Mission must stay at index 2; the blank entries build nothing.
        SceneManager.scenes = new List<(string, Action)> { ("Menu", Menu), ("Blank", () => { }), ("Mission", Mission), ("PlayerSelect", () => { }) };
    }

    /// <summary>
    /// Components are added in the order given, after the Transform every new object gets, so
    /// GetComponent of a type finds the first one added; a null parent leaves the object at the top
    /// level.
    /// </summary>
    static GameObject Make(GameObject parent, string name, params Type[] components)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        foreach (var type in components) g.AddComponent(type);
        return g;
    }

    /// <summary>
    /// Returns the same object for chaining. An inactive object also hides its children from
    /// GameObject.Find and FindObjectsOfType, so a hidden panel's buttons stay out of reach until
    /// the panel is shown.
    /// </summary>
    static GameObject Hidden(GameObject g) { g.SetActive(false); return g; }
    static GameObject At(GameObject g, float x, float y, float z) { g.transform.position = new Vector3(x, y, z); return g; }
    static Text Label(GameObject parent, string name) { return Make(parent, name, typeof(Text)).GetComponent<Text>(); }
    static AudioSource Audio(GameObject parent, string name) { return Make(parent, name, typeof(AudioSource)).GetComponent<AudioSource>(); }
    /// <summary>
    /// The clip carries only its name.
    /// </summary>
    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    /// <summary>
    /// Listeners are added in the order given, and onClick calls them in that order; a button built
    /// with no handlers does nothing when pressed.
    /// </summary>
    static GameObject Button(GameObject parent, string name, params Action[] handlers)
    {
        var button = Make(parent, name, typeof(Button)).GetComponent<Button>();
        foreach (var handler in handlers) button.onClick.AddListener(handler);
        return button.gameObject;
    }

    static void Menu()
    {
        // Only the menu panel starts showing; the settings, loading, escape and level panels start
        // hidden.
        var mm = Make(null, "MenuManager", typeof(MenuManager)).GetComponent<MenuManager>();
        var canvas = Make(null, "Canvas");
        mm.MenuPnl = Make(canvas, "MenuPnl");
        mm.settingPnl = Hidden(Make(canvas, "settingPnl"));
        mm.LoadingPnl = Hidden(Make(canvas, "LoadingPnl"));
        mm.EscapePnl = Hidden(Make(canvas, "EscapePnl"));
        mm.LevelPnl = Hidden(Make(canvas, "LevelPnl"));
        mm.MusicAudioSource = Audio(mm.gameObject, "Music");
        mm.SoundAudioSource = Audio(mm.gameObject, "Sound");
        mm.ButtonSound = Clip("ButtonSound");
        // These object names are the names press takes, e.g. press Play.
        Button(mm.MenuPnl, "Play", mm.play);
        Button(mm.MenuPnl, "Setting", mm.setting);
        Button(mm.MenuPnl, "Exit", mm.Exit);
        Button(mm.MenuPnl, "Rate", mm.rate);
        Button(mm.MenuPnl, "More", mm.more);
        Button(mm.MenuPnl, "Privacy", mm.Privacy);
        Button(mm.MenuPnl, "WatchVideo", mm.WatchVideo);
        Button(mm.MenuPnl, "BuyPlayer", mm.BuyPlayer);
        Button(mm.MenuPnl, "Share", mm.ShareButtonSound);
        // RemoveAds gets no listener here; the manager only receives its Button.
        mm.RemoveAds = Button(mm.MenuPnl, "RemoveAds").GetComponent<Button>();
        Button(mm.settingPnl, "Back", mm.Back);
        mm.MusicSlider = Make(mm.settingPnl, "MusicSlider", typeof(Slider)).GetComponent<Slider>();
        mm.soundSlider = Make(mm.settingPnl, "SoundSlider", typeof(Slider)).GetComponent<Slider>();
        Button(mm.EscapePnl, "Yes", mm.yes);
        Button(mm.EscapePnl, "No", mm.No);
        // Builds Level1 to Level20 inside the hidden LevelPnl.
        for (int n = 1; n <= 20; n++)
        {
            // The copy gives each lambda its own number; capturing n itself would share one
            // variable, and every button would call playlevel(21), its value after the loop.
            int level = n;
            Button(mm.LevelPnl, "Level" + n, () => mm.playlevel(level));
        }
    }

    static void Mission()
    {
        // One object carries GamePlay, IndicatorScript and Greyman.OffScreenIndicator; scripts
        // given GameController below get this object.
        var gc = Make(null, "GameController", typeof(GamePlay), typeof(IndicatorScript), typeof(Greyman.OffScreenIndicator));
        var gp = gc.GetComponent<GamePlay>();
        gp.Gamesource = Audio(gc, "Music");
        gp.ButtonSoundSource = Audio(gc, "Sounds");
        gp.Levelcomp = Clip("LevelComplete");
        gp.LevelFail = Clip("LevelFail");
        gp.SoundClick = Clip("Click");
        gp.ButtonSound = Clip("ButtonSound");
        gp.triggerEnterSound = Clip("TriggerEnter");
        gp.typingSound = Clip("Typing");

        // The player, ground height 10, and the main camera.
        var player = At(Make(null, "Spiderman (7)", typeof(HealthSystem), typeof(PlayerCombat), typeof(MoveBehaviour), typeof(FlyBehaviour), typeof(AudioSource), typeof(CapsuleCollider)), 0, 10, 0);
        // The name holds a space and parentheses, so commands must quote it, as in where
        // "Spiderman (7)"; the tag lets FindGameObjectWithTag("Player") find it.
        player.tag = "Player";
        gp.Player = player;
        gp.Health = player.GetComponent<HealthSystem>();
        player.GetComponent<MoveBehaviour>().triggerSound = Clip("Trigger");
        player.GetComponent<MoveBehaviour>().moneySound = Clip("Money");
        // One hidden particle system is shared by Fist and Foot.
        var hitParticle = Hidden(Make(null, "HitParticle", typeof(ParticleSystem))).GetComponent<ParticleSystem>();
        // Fist, Foot and Collector are children of the player, so they are active only while it
        // is.
        Make(player, "Fist", typeof(Enemyfight), typeof(BoxCollider)).GetComponent<Enemyfight>().PunchParticle = hitParticle;
        Make(player, "Foot", typeof(PlayerKickP), typeof(BoxCollider)).GetComponent<PlayerKickP>().PunchParticle = hitParticle;
        Make(player, "Collector", typeof(Money), typeof(BoxCollider)).GetComponent<Money>().PS = Hidden(Make(null, "MoneyParticle", typeof(ParticleSystem))).GetComponent<ParticleSystem>();
        var camera = Make(null, "Main Camera", typeof(ThirdPersonOrbitCam));

        // The panels and the HUD.
        var canvas = Make(null, "Canvas");
        // GamePnl and DesPnl start showing, so a mission opens on its description, closed with
        // Desok; the loading, result and pause panels start hidden.
        gp.GamePnl = Make(canvas, "GamePnl");
        gp.LoadingPnl = Hidden(Make(canvas, "LoadingPnl"));
        gp.CompletePnl = Hidden(Make(canvas, "CompletePnl"));
        gp.FailPnl = Hidden(Make(canvas, "FailPnl"));
        gp.PausePnl = Hidden(Make(canvas, "PausePnl"));
        // RatePnl sits inside GamePnl, so it is hidden whenever GamePnl is, whatever its own flag.
        gp.RatePnl = Hidden(Make(gp.GamePnl, "RatePnl"));
        gp.DesPnl = Make(canvas, "DesPnl");
        gp.DiscriptionText = Label(gp.DesPnl, "Description");
        Button(gp.DesPnl, "Desok", gp.Desok);
        gp.TimerText = Label(gp.GamePnl, "Timer");
        gp.ScoreText = Label(gp.GamePnl, "Score");
        gp.healthui = Make(gp.GamePnl, "HealthBar", typeof(Slider));
        gp.sliderH = gp.healthui.GetComponent<Slider>();
        gp.pausebtn = Button(gp.GamePnl, "Pause", gp.pause);
        gp.Joysticks = Hidden(Make(gp.GamePnl, "Joystick"));
        gp.TrackPAdGameObj = Hidden(Make(gp.GamePnl, "TrackPad"));
        gp.Run = Make(gp.GamePnl, "Run");
        gp.Map = Make(gp.GamePnl, "Map");
        gp.TutorialButton = Button(gp.GamePnl, "Tutorial", gp.Tutorial);
        gp.ArrowRun = Hidden(Make(gp.GamePnl, "ArrowRun"));
        gp.ArrowMap = Hidden(Make(gp.GamePnl, "ArrowMap"));
        gp.ArrowKick = Hidden(Make(gp.GamePnl, "ArrowKick"));
        gp.ArrowPunch = Hidden(Make(gp.GamePnl, "ArrowPunch"));
        gp.ArrowWalk = Hidden(Make(gp.GamePnl, "ArrowWalk"));
        gp.ArrowFly = Hidden(Make(gp.GamePnl, "ArrowFly"));
        gp.flyDes = Hidden(Make(gp.GamePnl, "FlyDes"));
        gp.MainTextTutForLevelThree = Label(gp.flyDes, "FlyHint");
        gp.NextButton = Button(gp.CompletePnl, "Next", gp.Next);
        gp.TotalCashText = Label(gp.CompletePnl, "TotalCash");
        gp.LevelCashText = Label(gp.CompletePnl, "LevelCash");
        // Both result panels have labels named TotalCash and LevelCash; a lookup by name finds the
        // ones on whichever panel is active.
        gp.TotalfailText = Label(gp.FailPnl, "TotalCash");
        gp.Levelfailcashtext = Label(gp.FailPnl, "LevelCash");
        // Restart and Menu exist on three panels under the same names; press Restart reaches the
        // one whose panel is active.
        foreach (var panel in new[] { gp.PausePnl, gp.CompletePnl, gp.FailPnl })
        {
            Button(panel, "Restart", gp.Restart);
            Button(panel, "Menu", gp.Menu);
        }
        Button(gp.PausePnl, "Resume", gp.Resume);
        Button(gp.RatePnl, "Rate", gp.Rate);
        Button(gp.RatePnl, "RateNo", gp.RateNo);
        gp.TutorialPnl = Hidden(Make(canvas, "TutorialPnl"));
        gp.TutorialText = Label(gp.TutorialPnl, "TutorialText");
        Button(gp.TutorialPnl, "ok", gp.ok);
        gp.tutorialPanel = Hidden(Make(canvas, "TutorialPanel"));
        gp.MainTextTut = Label(gp.tutorialPanel, "TutorialHint");
        gp.instructionforlevel1 = Hidden(Make(canvas, "Instructions"));
        gp.Des1 = Make(gp.instructionforlevel1, "Des1");
        Button(gp.Des1, "Ok1", gp.Ok1);
        gp.Des2 = Make(gp.instructionforlevel1, "Des2");
        Button(gp.Des2, "Ok2", gp.Ok2);
        gp.MainTutorialObj = Hidden(Make(canvas, "MainTutorial"));

        // The level-1 tutorial, present on every level; the Punch and Kick buttons also count its steps.
        var one = Make(null, "ForLevelOne", typeof(ForLevelOne)).GetComponent<ForLevelOne>();
        var combat = player.GetComponent<PlayerCombat>();
        // The chained assignment stores the same Punch object in GamePlay and ForLevelOne;
        // pressing it calls combat.Punch, then ForPunchTut.
        gp.Punch = one.Punch = Button(gp.GamePnl, "Punch", combat.Punch, one.ForPunchTut);
        gp.Kick = one.Kick = Button(gp.GamePnl, "Kick", combat.Kick, one.ForKickTut);
        // Fly gets only FlyBehaviour's handler, no tutorial step.
        gp.Fly = one.Fly = Button(gp.GamePnl, "Fly", player.GetComponent<FlyBehaviour>().Fly);
        one.GameController = gc;
        // Tutorial and levleonecheck are both the same tutorialPanel object.
        one.Tutorial = one.levleonecheck = gp.tutorialPanel;
        one.levelThreeCheck = gp.flyDes;
        one.kicktut = Hidden(Make(gp.tutorialPanel, "KickTut"));
        one.punchtut = Hidden(Make(gp.tutorialPanel, "PunchTut"));
        one.RunObj = gp.Run;
        one.joystick = gp.Joysticks;
        one.canvace = canvas;
        one.kickani = Hidden(Make(canvas, "KickArrow"));
        one.flyAni = Hidden(Make(canvas, "FlyArrow"));
        one.runAni = Hidden(Make(canvas, "RunArrow"));
        one.joustickAni = Hidden(Make(canvas, "JoystickArrow"));
        one.punchAni = Hidden(Make(canvas, "PunchArrow"));

        // The levels' roots, each 1000 units from the last, with the player's start point.
        var roots = new GameObject[21];
        // PlayerPoints is zero-based, so level n's start is PlayerPoints[n - 1], while roots has
        // 21 slots so roots[n] is level n and roots[0] stays null.
        gp.PlayerPoints = new GameObject[20];
        for (int n = 1; n <= 20; n++)
        {
            roots[n] = Hidden(Make(null, "L" + n));
            // Type.GetField finds only public fields, so GamePlay needs public fields L1 to L20; a
            // missing one gives null and SetValue throws NullReferenceException.
            typeof(GamePlay).GetField("L" + n).SetValue(gp, roots[n]);
            // Starts lie 1000 units apart on x at ground height 10: level 3 at 2000, level 7 at
            // 6000, level 20 at 19000, the bases the positions below are built on.
            gp.PlayerPoints[n - 1] = At(Make(null, "PlayerPoint" + n), 1000 * (n - 1), 10, 0);
        }

        // L1 (100): a waypoint touched twice (10 + 20), one run into (10), two tutorial enemies (60).
        var nextpos = At(Make(roots[1], "Nextpos"), 0, 10, 20);
        // Waypoint and RunPoint get identical wiring and differ only in name.
        foreach (var name in new[] { "Waypoint", "RunPoint" })
        {
            var point = Make(roots[1], name, typeof(OnTriggerSCript), typeof(BoxCollider), typeof(ParticleSystem), typeof(bl_MiniMapItem)).GetComponent<OnTriggerSCript>();
            point.RunButton = gp.Run;
            point.ThisObj = point.gameObject;
            point.TrackPAdGameObj = gp.TrackPAdGameObj;
            point.Jostick = gp.Joysticks;
            point.GameController = gc;
            // Given an empty array rather than left null.
            point.TobeFAlsed = new GameObject[0];
            point.MaionCamera = camera;
            point.Nextpos = nextpos.transform;
            point.PunchObj = gp.Punch;
        }
        // Both tutorial enemies sit under this hidden group, 5 units to either side and 5 ahead of
        // level 1's start.
        gp.ForLevelOneEnemy = Hidden(Make(roots[1], "TutorialEnemies"));
        Enemy(gp.ForLevelOneEnemy, "TutorialEnemy1", 5, 5);
        Enemy(gp.ForLevelOneEnemy, "TutorialEnemy2", -5, 5);

        // L2 (90): three enemies, and the boss's briefing.
        Enemy(roots[2], "Enemy1", 1006, 0);
        // Relative to level 2's start at (1000, 10, 0), the enemies stand at x and z offsets (6,
        // 0), (0, 8) and (-8, -8).
        Enemy(roots[2], "Enemy2", 1000, 8);
        Enemy(roots[2], "Enemy3", 992, -8);
        // The boss stands 20 units behind the start, on the negative z side.
        var boss = At(Make(roots[2], "Boss", typeof(BossScript), typeof(BoxCollider), typeof(AudioSource)), 1000, 10, -20).GetComponent<BossScript>();
        boss.audioSource = boss.GetComponent<AudioSource>();
        boss.typingSound = Clip("Typing");
        boss.cf2 = Make(roots[2], "Caption");
        boss.convoPanel = Hidden(Make(roots[2], "ConvoPanel"));
        boss.conversationText = Label(boss.convoPanel, "Conversation");
        // BossOk lies in the hidden ConvoPanel and can be pressed only once that panel shows.
        Button(boss.convoPanel, "BossOk", boss.ConvoersationWithBoss);

        // L3 (240): seven rings (210), then the green point they reveal (30).
        var three = Make(roots[3], "FlyTutorial", typeof(ForLevelThree)).GetComponent<ForLevelThree>();
        three.GameController = gc;
        three.Player = player;
        three.fly = gp.Fly;
        // The green point is hidden and placed at z 160, one step past the last ring.
        var green = Hidden(FlightPoint(roots[3], "GreenPoint", 2000, 30, 160, null, null));
        var greenDes = Hidden(Make(roots[3], "GreenDes"));
        // Ring i sits at z = 20 * i, so Ring1 to Ring7 run from 20 to 140 at height 30, and each
        // is given the same description and green point.
        three.rings = Enumerable.Range(1, 7).Select(i => FlightPoint(roots[3], "Ring" + i, 2000, 30, 20 * i, greenDes, green)).ToArray();

        // L7 (60): the rescue to the hospital (30) and one flight point (30).
        var hospital = Make(roots[7], "Hospital", typeof(Hospital), typeof(BoxCollider), typeof(bl_MiniMapItem)).GetComponent<Hospital>();
        hospital.Injured = Make(roots[7], "Injured");
        hospital.hospital = Make(roots[7], "HospitalMarker");
        // The rescue enemy starts hidden at offset (10, 10) from level 7's start at x 6000.
        hospital.Enemy = Hidden(Enemy(roots[7], "RescueEnemy", 6010, 10));
        hospital.DroDes = Hidden(Make(roots[7], "DropDes"));
        // Point7 is the only flight point here with both a description and a green point, both
        // hidden.
        FlightPoint(roots[7], "Point7", 6000, 30, 40, Hidden(Make(roots[7], "L7Des")), Hidden(Make(roots[7], "L7Green")));

        // L20 (210): seven flight points.
        for (int i = 1; i <= 7; i++) FlightPoint(roots[20], "L20Point" + i, 19000, 30, 20 * i, null, null);

        // Shared by all levels: pickups, a car and a pedestrian.
        var health = Make(null, "HealthPickup", typeof(Health), typeof(BoxCollider));
        // HealthC points back at the pickup's own object.
        health.GetComponent<Health>().HealthC = health;
        Make(null, "HealthFull", typeof(HealthFull), typeof(BoxCollider), typeof(bl_MiniMapItem));
        // The coin has no script of its own; only its Money tag marks it.
        Make(null, "Coin", typeof(BoxCollider), typeof(bl_MiniMapItem)).tag = "Money";
        // The car starts at (-100, 10, -100), the first corner of its square path.
        var car = At(Make(null, "Car", typeof(MoveObjects), typeof(NavMeshAgent), typeof(Animation), typeof(BoxCollider)), -100, 10, -100);
        for (int i = 1; i <= 4; i++) Make(car, "Wheel" + i, typeof(wheelRotate));
        car.GetComponent<MoveObjects>().points = Path("CarPoint", -100, -100, -60, -100, -60, -60, -100, -60);
        // The pedestrian starts at (50, 10, 40), off its path, whose first point is (50, 10, 50).
        At(Make(null, "Pedestrian", typeof(HumanAI), typeof(NavMeshAgent), typeof(Animator)), 50, 10, 40).GetComponent<HumanAI>().Points = Path("WalkPoint", 50, 50, 60, 50, 60, 60);
    }

    static GameObject Enemy(GameObject parent, string name, float x, float z)
    {
        // Every enemy stands at ground height 10 with tag Enemy, health 10, and one AudioSource
        // for both its hit and death sounds.
        var enemy = At(Make(parent, name, typeof(EnemyAI), typeof(Animator), typeof(NavMeshAgent), typeof(Rigidbody), typeof(CapsuleCollider), typeof(bl_MiniMapItem), typeof(AudioSource)), x, 10, z);
        enemy.tag = "Enemy";
        var ai = enemy.GetComponent<EnemyAI>();
        ai.Health = 10;
        ai.Male = true;
        ai.HitAudioSource = enemy.GetComponent<AudioSource>();
        ai.HitSound = Clip("Hit");
        ai.DeathSound = Clip("Death");
        // Each enemy gets two hidden colliders tagged EnemyAttack and named after it, such as
        // Enemy1Hand and Enemy1Foot; ToArray runs the lazy Select at once, so both are created
        // while the scene is built.
        ai.AttackCollider = new[] { "Hand", "Foot" }.Select(part =>
        {
            var attack = Hidden(Make(enemy, name + part, typeof(BoxCollider)));
            attack.tag = "EnemyAttack";
            return attack;
        }).ToArray();
        return enemy;
    }

    static GameObject FlightPoint(GameObject parent, string name, float x, float y, float z, GameObject description, GameObject greenPoint)
    {
        // Flight points stand at y 30, above the ground height 10; description and greenPoint may
        // be null, as for the green point itself and level 20's points.
        var point = At(Make(parent, name, typeof(Particles), typeof(BoxCollider), typeof(bl_MiniMapItem)), x, y, z);
        point.GetComponent<Particles>().InGameDes = description;
        point.GetComponent<Particles>().GreenPoint = greenPoint;
        return point;
    }

    static Transform[] Path(string name, params float[] xz)
    {
        // Takes x and z in pairs at ground height 10, naming points from 1: Path("WalkPoint", 50,
        // 50, 60, 50, 60, 60) gives WalkPoint1 (50, 10, 50), WalkPoint2 (60, 10, 50) and
        // WalkPoint3 (60, 10, 60); an odd last value is ignored, and the points are top-level.
        return Enumerable.Range(0, xz.Length / 2).Select(i => At(Make(null, name + (i + 1)), xz[2 * i], 10, xz[2 * i + 1]).transform).ToArray();
    }
}
