// Example host: plays Unity's part for MainScript. It builds the scene's named objects in code,
// sends Awake and Start, then turns each typed line into a button press (or the back key) and runs
// one frame (Update) after it.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>Loads the scene and returns its main object, which holds the click sound and MainScript.</summary>
    public static GameObject LoadScene()
    {
        var main = new GameObject("Main");
        main.AddComponent<AudioSource>();
        main.AddComponent<MainScript>();
        foreach (string name in new[] { "CanvasChosen1", "CanvasButtonChosen", "CanvasExit", "CanvasAds", "CanvasVpop" })
        {
            new GameObject(name).AddComponent<Canvas>();
        }
        new GameObject("CanvasGuide").AddComponent<Canvas>().enabled = false;
        for (int i = 1; i <= 3; i++)
        {
            new GameObject("ButtonChon" + i).AddComponent<Button>();
        }
        new GameObject("TextTone1").AddComponent<Text>().text = "C4";
        new GameObject("TextTone2").AddComponent<Text>().text = "C5";
        for (int i = 1; i <= 16; i++)
        {
            new GameObject("TextB" + i).AddComponent<Text>();
        }
        return main;
    }

    /// <summary>A new launch of the game: the scene loads, then Awake and Start run.</summary>
    public static GameObject Launch()
    {
        var main = LoadScene();
        main.SendMessage("Awake");
        main.SendMessage("Start");
        return main;
    }

    /// <summary>One typed line: a handler's name, or Escape for the back key; then one frame.</summary>
    public static void Frame(GameObject main, string line)
    {
        if (line == "Escape")
        {
            Input.keyDown = KeyCode.Escape;
        }
        else
        {
            main.SendMessage(line);
        }
        main.SendMessage("Update");
        Input.keyDown = null;
    }

    static void Main()
    {
        var main = Launch();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Frame(main, line.Trim());
            }
            catch (Exception e)
            {
                // Unity logs an exception from a handler and the game goes on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
