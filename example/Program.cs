using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: registers the game's scenes, loads scene 0 and plays the commands read from standard
/// input, one a line, as a player's taps and keys; at the end it quits the game so the saves run.
/// </summary>
public static class Program
{
    public static void Main()
    {
        RegisterScenes();
        Host.LoadScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                string output = Run(line);
                if (output != null) Console.WriteLine(output);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        Host.Quit();
    }

    public static void RegisterScenes()
    {
        Host.RegisterScene(0, "Menu", MenuScene.Build);
        Host.RegisterScene(1, "WeaponSelect", WeaponSelectScene.Build);
        Host.RegisterScene(2, "SelectDay", SelectDayScene.Build);
        Host.RegisterScene(3, "Day", DayScene.Build);
    }

    /// <summary>
    /// Runs one command (see README); returns what `show` prints, else null.
    /// </summary>
    public static string Run(string line)
    {
        string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0 || word[0].StartsWith("#")) return null;
        switch (word[0])
        {
            case "load":
                Host.LoadScene(int.Parse(word[1]));
                return null;
            case "tap":
                object arg = word.Length > 3 ? Argument(word[3]) : null;
                Find(word[1]).SendMessage(word[2], arg, SendMessageOptions.RequireReceiver);
                Host.Step();
                return null;
            case "active":
                // An onClick may show a hidden panel, so the object need not be active.
                GameObject target = GameObject.Find(word[1]) ?? Host.FindAny(word[1]);
                if (target == null) throw new ArgumentException("no object named " + word[1]);
                target.SetActive(bool.Parse(word[2]));
                Host.Step();
                return null;
            case "press":
                // As a tap on it in Unity: the active Button's onClick list runs.
                Button button = Find(word[1]).GetComponent<Button>();
                if (button == null) throw new ArgumentException(word[1] + " is not a button");
                button.onClick.Invoke();
                Host.Step();
                return null;
            case "toggle":
                Toggle toggle = Find(word[1]).GetComponent<Toggle>();
                toggle.isOn = !toggle.isOn;
                Host.Step();
                return null;
            case "key":
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), word[1]), word[2] == "down");
                Host.Step();
                return null;
            case "axis":
                Input.SetAxis(word[1], float.Parse(word[2], CultureInfo.InvariantCulture));
                return null;
            case "wait":
                Host.Run(float.Parse(word[1], CultureInfo.InvariantCulture));
                return null;
            case "show":
                GameObject shown = GameObject.Find(word[1]) ?? Host.FindAny(word[1]);
                if (shown == null) return word[1] + ": not found";
                Text text = shown.GetComponent<Text>();
                return word[1] + (shown.activeInHierarchy ? " (active)" : " (inactive)") + (text != null ? ": " + text.text : "");
            default:
                return "unknown command: " + word[0];
        }
    }

    static object Argument(string word)
    {
        int number;
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) return number;
        float real;
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out real)) return real;
        return word;
    }

    static GameObject Find(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null) throw new ArgumentException("no active object named " + name);
        return found;
    }
}
