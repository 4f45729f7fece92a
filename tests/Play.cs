using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh: empty PlayerPrefs, services as at launch, scene 0 loaded
// through example/'s builder and its first frame run.
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        UnityPurchasing.completePurchases = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        AudioListener.volume = 1;
        typeof(Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Scene.Register();
        Reload();
    }

    protected static void Reload()
    {
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    protected static UiManager Ui => GameObject.Find("UiManager").GetComponent<UiManager>();
    protected static GameManager Game => GameManager.instance;
    protected static GameObject Ball => GameObject.Find("Ball");
    protected static Text Label(string name) => GameObject.Find(name).GetComponent<Text>();
    protected static bool Shown(string name) => GameObject.Find(name) != null;

    // A tap on a button, as the host's press.
    protected static void Press(string method, object argument = null, string target = "UiManager")
    {
        GameObject.Find(target).SendMessage(method, argument);
        Engine.Frame();
    }

    protected static void Wait(float seconds)
    {
        for (int frame = 0; frame < seconds * 60; frame++) Engine.Frame();
    }

    // Moves the ball away from the spawned trees.
    protected static void Aside()
    {
        Ball.transform.position = new Vector3(100, 0);
    }

    // Drops one of the spawner's trees so that the ball meets it: 0 the trunk, 1 the green part,
    // 2 the colour part.
    protected static GameObject Drop(int kind)
    {
        TreeSpawner spawner = GameObject.Find("TreePool").GetComponent<TreeSpawner>();
        Vector3 at = Ball.transform.position - new Vector3(kind == 0 ? 0 : 1.5f, 0);
        GameObject tree = UnityEngine.Object.Instantiate(spawner.trees[kind], at, new Quaternion());
        Engine.Frame();
        return tree;
    }

    protected static string Output(Action action)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static int Ads(Action action) => Output(action).Split("Advertisement shown").Length - 1;
}
