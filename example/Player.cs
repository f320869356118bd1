// The example player: plays the Unity player's part so the menu runs here. It makes the menu as the
// scene would, sets the screen size (1920x1080, or the two numbers given), calls Awake() and
// Start(), then runs one frame per line of standard input: "esc" presses Escape, "click X Y" clicks at pixel
// X, Y from the top left, anything else is a frame with no input. It stops when the menu quits.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
    public static void Main(string[] args)
    {
        mainmenu menu = args.Length == 2 ? Start(int.Parse(args[0]), int.Parse(args[1])) : Start(1920, 1080);
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
            Frame(menu, line);
    }

    public static mainmenu Start(int width, int height)
    {
        var menu = new mainmenu { MenuAudio = new GameObject("MenuAudio") };
        Screen.width = width;
        Screen.height = height;
        PlayerPrefs.Load();
        // What the scene's inspector gives: a style for each public GUIStyle field.
        foreach (var field in typeof(mainmenu).GetFields())
            if (field.FieldType == typeof(GUIStyle))
                field.SetValue(menu, new GUIStyle());
        menu.Awake();
        menu.Start();
        return menu;
    }

    public static void Frame(mainmenu menu, string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Input.keyDown = line.Trim() == "esc" ? KeyCode.Escape : KeyCode.None;
        Input.click = null;
        if (words.Length == 3 && words[0] == "click"
            && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
            Input.click = (x, y);
        menu.Update();
        menu.OnGUI();
    }
}
