// Builds each scene of the game from its scripts, wired as the Inspector would, with plain objects for
// panels, texts and art; Unity's scene files are not part of this project.
using System.Linq;
using CnControls;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Gives 17 names: indices 0 and 1 are the menus, 2 is "level1", 3 is "level 2", and 4 to 16
    /// are "level3" to "level15", so level n sits at index n + 1.
    /// </summary>
    public static readonly string[] names = new[] { "Main menu", "levelmenu", "level1", "level 2" }
        .Concat(Enumerable.Range(3, 13).Select(n => "level" + n)).ToArray();

    public static void Setup()
    {
        // Must run before the first Frame, which reads both the list and the builder when a scene
        // is pending.
        Engine.scenes = names;
        Engine.build = Build;
    }

    public static GameObject Find(string name)
    {
        // Returns the first object with exactly this name, inactive ones included.
        return Engine.objects.Find(o => o.name == name);
    }

    static void Build(string scene)
    {
        System.Console.WriteLine("loaded " + scene);
        if (scene == "Main menu")
        {
            MainMenu();
        }
        else if (scene == "levelmenu")
        {
            LevelMenu();
        }
        else
        {
            // Undoes the index offset of names: "level 2" at index 3 gives 2.
            Level(Application.loadedLevel - 1);
        }
    }

    static void MainMenu()
    {
        AudioSource music = Make("music").AddComponent<AudioSource>();
        music.Play();
        music.gameObject.AddComponent<Musicmanager>();

        MainmenuManager menu = Make("menu").AddComponent<MainmenuManager>();
        // The settings panel starts inactive, so it gets no messages until a script activates it.
        menu.settingspanel = Make("settingspanel", false);
        menu.musicslider = Make("musicslider").AddComponent<Slider>();
        menu.musicslider.value = 1f;
        menu.audios = menu.gameObject.AddComponent<AudioSource>();

        Make("rater").AddComponent<Rater>().RateGameShow = Make("ratepanel");
        Make("ads").AddComponent<unityads>();
        Make("menuball").AddComponent<ballmenurotation>();
        // Three placeholder sprites named blank0 to blank2.
        Make("icons").AddComponent<IconPreview>().icons = Enumerable.Range(0, 3).Select(i => new Sprite { name = "blank" + i }).ToArray();
    }

    static void LevelMenu()
    {
        GameObject levels = Make("levels");
        // Buttons button1 to button15, in level order.
        levels.AddComponent<levelmanager>().levels = Enumerable.Range(1, 15).Select(n => Make("button" + n).AddComponent<Button>()).ToArray();
        starrates rates = levels.AddComponent<starrates>();
        for (int n = 1; n <= 15; n++)
        {
            for (int k = 1; k <= 3; k++)
            {
                // Level 1's fields are star1 to star3, and the others are level<n>star<k>: n = 4,
                // k = 2 sets field "level4star2" to the inactive object "l4star2".
                Set(rates, (n == 1 ? "star" : "level" + n + "star") + k, Make("l" + n + "star" + k, false));
            }
        }
    }

    static void Level(int number)
    {
        // Starts at (-1.78, 1.23, 0), tagged so Program.Touch can find it.
        GameObject ball = Make("ball", true, -1.78f, 1.23f);
        ball.tag = "Player";
        ball.AddComponent<Collider>();
        Rigidbody body = ball.AddComponent<Rigidbody>();
        player player = ball.AddComponent<player>();
        player.health = Make("lives").AddComponent<Text>();
        player.Distanceslider = Make("distance").AddComponent<Slider>();
        player.loopsound = Make("loopsound").AddComponent<AudioSource>();
        // The loop sound is playing from the start; making its object inactive would stop it.
        player.loopsound.Play();
        player.gameoversound = Make("gameoversound").AddComponent<AudioSource>();
        player.gameover = Make("gameoverpanel", false);

        Make("camera").AddComponent<Camera>().gameObject.AddComponent<camerafollow>().target = ball.transform;
        Make("ground").AddComponent<Collider>();

        // Triggers are laid out along x: checkpoint 20, cutter 30, jump pad 40, platform 50,
        // pickups 60 to 80 and finish 100; only scripts that read positions care.
        checkpoint checkpoint = Trigger("checkpoint", 20f, true).AddComponent<checkpoint>();
        checkpoint.checkpointtext = Make("checkpointtext", false);
        cutter cutter = Trigger("cutter", 30f, false).AddComponent<cutter>();
        // The cutter shares the player's sounds and game-over panel, so both scripts act on the
        // same objects.
        cutter.loopsound = player.loopsound;
        cutter.gameoversound = player.gameoversound;
        cutter.gameover = player.gameover;
        cutter.ball = ball.transform;
        jumper jumper = Trigger("jumppad", 40f, false).AddComponent<jumper>();
        jumper.player = ball.transform;
        jumper.Body = body;
        GameObject platform = Make("platform", true, 50f);
        platform.AddComponent<Collider>();
        platform.AddComponent<Rigidbody>().isKinematic = true;
        platform.AddComponent<looserigi>();
        obstaclesmanger lasers = Make("lasers").AddComponent<obstaclesmanger>();
        lasers.laser = Make("laser", false);
        lasers.anim = lasers.laser.AddComponent<Animator>();

        // The three HUD stars are shared by all three pickups.
        GameObject[] hudstars = Enumerable.Range(1, 3).Select(k => Make("hudstar" + k, false)).ToArray();
        Transform coineffect = Make("coineffect").transform;
        System.Type[] pickups = { typeof(starcollector), typeof(secondstar), typeof(thirdstar) };
        for (int k = 0; k < 3; k++)
        {
            // Pickup k + 1 gets the k-th type, at x = 60 + 10k, with a one-second sound.
            Component pickup = Trigger("pickup" + (k + 1), 60f + 10f * k, true).AddComponent(pickups[k]);
            Set(pickup, "coineffect", coineffect);
            for (int s = 0; s < 3; s++)
            {
                Set(pickup, "star" + (s + 1), hudstars[s]);
            }
        }

        // The finish script is found by class name: level 1 uses "levelfinish" and level 7
        // "level7finish"; a level with no such class makes AddComponent fail.
        Component finish = Trigger("finish", 100f, true).AddComponent(typeof(player).Assembly.GetType(number == 1 ? "levelfinish" : "level" + number + "finish"));
        Set(finish, "finisheffect", Make("finisheffect").transform);
        Set(finish, "winpanel", Make("winpanel", false));
        for (int s = 1; s <= 3; s++)
        {
            Set(finish, "star" + s, Make("winstar" + s, false));
        }
        // Whatever its name, the first AudioSource field of the finish script gets the loop sound.
        finish.GetType().GetFields().First(f => f.FieldType == typeof(AudioSource)).SetValue(finish, player.loopsound);

        Manager manager = Make("manager").AddComponent<Manager>();
        manager.player = ball.transform;
        manager.pausepanel = Make("pausepanel", false);

        tut tut = Make("tut").AddComponent<tut>();
        tut.Tutpanel = Make("tutpanel");
        tut.anim = tut.Tutpanel.AddComponent<Animator>();
        tut.names = Make("names");
        tut.rtg = Make("ready", false);
        tut.anim1 = tut.rtg.AddComponent<Animator>();

        // Left and right halves of the pad overlap between x 120 and 140.
        Make("dpad").AddComponent<Dpad>().DpadAxis = new[] { Axis("dpadleft", 80f, -1f), Axis("dpadright", 180f, 1f) };
    }

    static GameObject Make(string name, bool active = true, float x = 0f, float y = 0f)
    {
        // The constructor registers the object with Engine, and an object made inactive here gets
        // no Awake or Start until it is activated.
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        gameObject.transform.position = new Vector3(x, y, 0f);
        return gameObject;
    }

    static GameObject Trigger(string name, float x, bool sound)
    {
        GameObject gameObject = Make(name, true, x);
        gameObject.AddComponent<Collider>().isTrigger = true;
        if (sound)
        {
            // The one-second clip makes an object from PlayClipAtPoint last one second.
            gameObject.AddComponent<AudioSource>().clip = new AudioClip { length = 1f };
        }
        return gameObject;
    }

    static DpadAxis Axis(string name, float x, float multiplier)
    {
        GameObject gameObject = Make(name, true, x, 100f);
        // The RectTransform replaces the plain Transform and keeps its position; 120 wide and
        // centred on x, so the left half spans 20 to 140.
        gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(120f, 100f);
        DpadAxis axis = gameObject.AddComponent<DpadAxis>();
        // Set before the next frame's Awake, which creates the VirtualAxis under this name.
        axis.AxisName = "Horizontal";
        // -1 for the left half, +1 for the right.
        axis.AxisMultiplier = multiplier;
        return axis;
    }

    static void Set(object target, string field, object value)
    {
        // GetField finds public instance fields only; a name with no such field makes this throw a
        // NullReferenceException.
        target.GetType().GetField(field).SetValue(target, value);
    }
}
