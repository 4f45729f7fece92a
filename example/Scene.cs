// Scene 0 as the Unity scene holds it: every object and field that the scripts use, named as they
// look them up. No art is drawn: the objects are blank placeholders.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene
{
    public static void Register()
    {
        // LoadScene hands its index to this builder, which ignores it, so every load, the first
        // and any reload, builds the same scene; Register has to run before LoadScene, as builder
        // is null until then.
        SceneManager.builder = index => Build();
    }

    /// <summary>
    /// The position is set before the parent, and setting a parent keeps the world position, so x
    /// and y are world coordinates, not offsets from the parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true, float x = 0, float y = 0)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y);
        if (parent != null) obj.transform.parent = parent.transform;
        // An inactive object, and everything under it, stays out of GameObject.Find and the
        // screen, and its scripts don't wake until it is activated; the fields set here still
        // reach it.
        obj.SetActive(active);
        return obj;
    }

    static Text Label(string name, GameObject parent, bool active = true) =>
        Make(name, parent, active).AddComponent<Text>();

    // Skin previews Tree1..Tree6 or Ball1..Ball6, each with an Animator on a child.
    static GameObject Scroller(string name, string preview, GameObject parent, bool active)
    {
        GameObject scroller = Make(name, parent, active);
        for (int n = 1; n <= 6; n++) Make("Animator", Make(preview + n, scroller)).AddComponent<Animator>();
        return scroller;
    }

    // A tree moving up, with a trigger part beside its trunk when a tag is given.
    static GameObject Tree(string name, string partTag, Text cumbo)
    {
        // A prefab has no place in the scene, so neither it nor its part is active: they don't
        // wake, update or collide, and serve only as patterns for Instantiate.
        GameObject tree = Engine.Prefab(name);
        tree.AddComponent<TreeMove>().TreeSpeed = 5;
        // A default 1 by 1 solid box: against the ball's 0.5 box they touch once the centres are
        // less than 0.75 apart on both axes, and the ball's GameManager gets OnCollisionEnter2D.
        tree.AddComponent<Collider2D>();
        if (partTag != null)
        {
            // The part's box stays 1 by 1, since localScale does not size colliders here; at 1.5
            // right of the trunk, the ball meets it only from 0.75 to 2.25 right of the tree's
            // centre, so it never touches trunk and part at once.
            GameObject part = Make(partTag, tree, true, 1.5f);
            part.tag = partTag;
            part.transform.localScale = new Vector3(3, 3, 3);
            part.AddComponent<Collider2D>().isTrigger = true;
            // The cumbo Text lives in the scene, so every copy of the tree shares it, since
            // components are copied field by field.
            part.AddComponent<TreeDestroyer>().cumbotxt = cumbo;
        }
        return tree;
    }

    static void Build()
    {
        GameObject canvas = Make("Canvas", null);
        Text sentence = Label("Sentence", canvas, false);
        Text cumbo = Label("Cumbo", canvas, false);

        GameObject ball = Make("Ball", null);
        ball.tag = "Player";
        ball.AddComponent<SpriteRenderer>();
        ball.AddComponent<LineRenderer>();
        ball.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
        ball.AddComponent<BallController>().speed = 1;
        // Not a child of the ball, so it does not move with it.
        GameObject particles = Make("Particles", null, true, 0, 0.5f);
        particles.AddComponent<ParticleSystem>();
        GameObject camera = Make("Main Camera", null);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraController>().ball = ball;
        PlayerController player = ball.AddComponent<PlayerController>();
        player.cam = camera;
        player.PS = particles;
        player.txt_sentences = sentence;

        GameObject mountain = Make("Mountain", null);
        mountain.AddComponent<Renderer>();
        mountain.AddComponent<Mountain_Move>().speed = 0.1f;
        GameObject dayQuad = Make("DayQuad", null);
        GameObject nightQuad = Make("NightQuad", null, false);

        GameObject treePool = Make("TreePool", null, true, 0, -6);
        TreeSpawner spawner = treePool.AddComponent<TreeSpawner>();
        spawner.Canvas_For_Tree = Make("TreeCanvas", treePool);
        spawner.delayTimer = 1;
        spawner.minPos = -3;
        spawner.maxPos = 3;
        spawner.scoretxt = Label("Score", canvas);
        spawner.Bestscoretxt = Label("BestScore", canvas);
        spawner.trees = new[] { Tree("Tree", null, cumbo), Tree("GreenTree", "GreenPartTree", cumbo), Tree("ColorTree", "BallColor", cumbo) };

        // The 40 by 1 trigger at y 12 meets a 1 by 1 collider whose centre lies between y 11 and
        // 13 and within 20.5 of x 0; its TreeDestroyer has no cumbotxt, unlike those on tree
        // parts.
        GameObject finish = Make("Finish", null, true, 0, 12);
        finish.tag = "Finish";
        Collider2D finishZone = finish.AddComponent<Collider2D>();
        finishZone.isTrigger = true;
        finishZone.size = new Vector2(40, 1);
        finish.AddComponent<TreeDestroyer>();

        GameObject secondChance = Make("SecondChance", canvas, false);
        GameObject loadingBar = Make("LoadingBar", secondChance);
        // Image starts full at 1, so the bar is emptied here.
        loadingBar.AddComponent<Image>().fillAmount = 0;
        GameObject gameOver = Make("GameOverMenu", canvas, false);
        GameObject settings = Make("SettingMenu", canvas, false);
        GameObject leaderboard = Make("Leaderboard", canvas, false);
        GameObject customize = Make("CustomizeMenu", canvas, false);

        // On the ball, GameManager receives the ball's collisions; scripts wake, start and update
        // object by object in creation order, then in the order added, so it comes after
        // PlayerController and before TreeSpawner and UiManager.
        GameManager game = ball.AddComponent<GameManager>();
        game.AchievementMenu = Make("AchievementMenu", canvas, false);
        game.SecondChImg = secondChance;
        game.treePool = treePool;
        game.GameOverMenu = gameOver;
        game.scoretimetxt = Label("ScoreTime", gameOver);
        game.flagtxt = Label("Flags", canvas);
        game.flagtxt1 = Label("Flags1", customize);

        GameObject fb = Make("FbHolder", null);
        fb.AddComponent<FbHolder>().leaderboardtxt = Label("LeaderboardScores", leaderboard);
        Make("AdManager", null).AddComponent<AdManager>();
        Make("Purchaser", null).AddComponent<Purchaser>().RemoveAdsBtn = Make("RemoveAdsBtn", canvas);

        GameObject uiObject = Make("UiManager", null);
        uiObject.AddComponent<AudioSource>();
        UiManager ui = uiObject.AddComponent<UiManager>();
        ui.LoadingBar = loadingBar;
        ui.speed = 20;
        ui.treePool = treePool;
        ui.ring1 = Make("Ring1", canvas);
        ui.ring2 = Make("Ring2", canvas, false);
        ui.soundOnnBtn = Make("SoundOnBtn", settings);
        ui.soundOffBtn = Make("SoundOffBtn", settings, false);
        ui.PlayGamesMenu = Make("PlayGamesMenu", canvas, false);
        ui.OBJ_CustomizeMenu = customize;
        ui.OBJ_settingmenu = settings;
        ui.OBJ_leaderboard = leaderboard;
        ui.OBJ_startscreen = Make("StartScreen", canvas);
        ui.OBJ_RestartBtn = Make("RestartBtn", gameOver);
        ui.FBHOLDER_instance = fb.GetComponent<FbHolder>();
        ui.txt_timer = Label("Timer", canvas);
        ui.DayQuad = dayQuad;
        ui.NightQuad = nightQuad;
        ui.ball = ball;
        ui.SkinText = Label("SkinText", customize);
        // Image and text pairs, one pair per tab; only the Trees pair starts shown.
        ui.SkinMenu_ImagesText = new[]
        {
            Make("TreesImage", customize), Make("TreesText", customize),
            Make("BallsImage", customize, false), Make("BallsText", customize, false),
            Make("BackgroundsImage", customize, false), Make("BackgroundsText", customize, false),
        };
        ui.treeScroller = Scroller("TreeScroller", "Tree", customize, true);
        ui.BallsScroller = Scroller("BallsScroller", "Ball", customize, false);
        // Unlike the other two scrollers it holds no previews.
        ui.BackgroundScroller = Make("BackgroundScroller", customize, false);
    }
}
