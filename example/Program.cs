// The host: loads scene 0 and plays it from typed commands, one a line. As in Unity, the scene
// starts with a frame, and a tap is taken within one.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Console.WriteLine("Commands: press <object> <method> [argument], wait <seconds>, screen, quit");
Scene.Register();
SceneManager.LoadScene(0);
// LoadScene has already run Awake on the new scene; this frame gives each script its Start and
// first Update before any command is read.
Engine.Frame();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    if (words[0] == "quit") break;

    if (words[0] == "press" && (words.Length == 3 || words.Length == 4))
    {
        GameObject target = GameObject.Find(words[1]);
        if (target == null) Console.WriteLine("No active object named " + words[1]);
        else
        {
            // With a fourth word, a whole number goes to the method as an int and anything else as
            // the word itself; SendMessage reaches every script on the object, and a method with
            // no parameter drops the argument.
            if (words.Length == 3) target.SendMessage(words[2]);
            else target.SendMessage(words[2], int.TryParse(words[3], out int number) ? number : words[3]);
            Engine.Frame();
        }
    }
    else if (words[0] == "wait" && words.Length == 2
        && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
    {
        // The number is read with a dot whatever the locale; at 60 frames a second, wait 0.5 runs
        // 30 frames, wait 0.01 still runs one, and zero or less runs none.
        for (int frame = 0; frame < seconds * 60; frame++) Engine.Frame();
    }
    else if (words[0] == "screen")
    {
        foreach (GameObject obj in Engine.Objects)
        {
            string shown = obj.name;
            if (obj.GetComponent<Text>() is Text text) shown += " \"" + text.text.Replace("\n", "\\n") + "\"";
            if (obj.GetComponent<Image>() is Image image) shown += " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
            if (obj.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) shown += " colour " + sprite.color;
            Console.WriteLine(shown);
        }
    }
    else Console.WriteLine("Unknown command: " + line);
}
// Reached on quit or at the end of input; every active script gets OnApplicationQuit.
Engine.Quit();
