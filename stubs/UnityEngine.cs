// Stand-in for the Unity engine, not Unity: only the members src/mainmenu.cs calls, plus the little
// the player example needs to hand in a frame's input and read that the application quit.
// What Unity would put on screen is written to standard output instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour : Object
    {
        // Steps the routine through to its end at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
    }

    public class GameObject : Object
    {
        bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            if (value != activeSelf)
                Console.WriteLine(name + (value ? " on" : " off"));
            activeSelf = value;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(float pointX, float pointY) =>
            pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture,
            "x={0:0.#} y={1:0.#} w={2:0.#} h={3:0.#}", x, y, width, height);
    }

    public static class Screen
    {
        public static int width, height, sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // The frame's input, handed in by the player: the key pressed and the click, if any.
        public static KeyCode keyDown;
        public static (float x, float y)? click;

        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
    }

    public static class PlayerPrefs
    {
        // One "key<TAB>value" line per setting, beside the program.
        public static string path = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
        static Dictionary<string, string> prefs = new Dictionary<string, string>();

        // Reads the saved prefs back, as the player does when it starts.
        public static void Load()
        {
            prefs = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                    prefs[line.Split('\t')[0]] = line.Substring(line.IndexOf('\t') + 1);
        }

        public static string GetString(string key) => prefs.TryGetValue(key, out string value) ? value : "";

        public static void SetString(string key, string value) => prefs[key] = value;

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pref in prefs)
                lines.Add(pref.Key + "\t" + pref.Value);
            File.WriteAllLines(path, lines);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture image) =>
            Console.WriteLine("draw " + image?.name + " " + position);

        // True when the frame's click lies inside the button.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Console.WriteLine("button " + style.normal.background?.name + " " + position);
            return Input.click is (float x, float y) && position.Contains(x, y);
        }
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void LoadLevel(int index) => Console.WriteLine("load level " + index);

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            hasQuit = true;
        }
    }

    public static class Resources
    {
        // A Texture2D named after the asset when its PNG is in the Resources folder beside the
        // program, else null.
        public static Object Load(string path) => Load(path, typeof(Texture2D));

        public static Object Load(string path, Type systemTypeInstance) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"))
                ? new Texture2D { name = path } : null;
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) =>
            Console.WriteLine("activity indicator style " + style);

        public static void StartActivityIndicator() => Console.WriteLine("activity indicator started");
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }
}
