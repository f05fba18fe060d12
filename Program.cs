// Plays the engine's and an Android player's part: builds the menu scene, then runs one frame per line read.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Screen.width = int.Parse(args[0]);
        Screen.height = int.Parse(args[1]);
        if (args.Length > 2)
        {
            PlayerPrefs.SetInt("highscore", int.Parse(args[2]));
        }
        GameObject scene = Scene();
        Frame(scene, string.Empty);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(scene, line);
        }
    }

    public static GameObject Scene()
    {
        var scene = new GameObject();
        scene.AddComponent<Camera>();
        var menu = scene.AddComponent<MenuScene>();
        menu.mySkin = new GUISkin { name = "menu" };
        menu.LoadingSkin = new GUISkin { name = "loading" };
        menu.clickSoundClip = new AudioClip { name = "click" };
        menu.bgSoundClip = new AudioClip { name = "music" };
        scene.AddComponent<JS1>();
        scene.AddComponent<AdmobInterstitial>();
        scene.AddComponent<ChartBoost>();
        scene.AddComponent<HeyZap>();
        Application.platform = RuntimePlatform.Android;
        scene.SendMessage("Start");
        return scene;
    }

    // One frame for one line: "click X Y" in screen pixels, "key Escape", or nothing.
    public static void Frame(GameObject scene, string line)
    {
        string[] words = line.Split(' ');
        if (words[0] == "click")
        {
            GUI.click = new Vector3(int.Parse(words[1]), int.Parse(words[2]), 0);
        }
        if (words[0] == "key")
        {
            Input.keyUp = Enum.Parse<KeyCode>(words[1]);
        }
        scene.SendMessage("Update");
        scene.SendMessage("OnGUI");
        GUI.click = null;
        Input.keyUp = null;
    }
}
