// The start: does the Unity player's part for the GamePlay scene. It builds the scene with blank
// placeholders for its art, reads one command a line (a GUIManager button, esc, wait S), runs the
// frames and prints the screen as text after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static GUIManager Gui;		//The GUIManager of the scene now loaded
    static List<GameObject> placeholders;
    static List<Text> texts;

    public static void Main(string[] args)
    {
        PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.txt");
        Launch();
        Console.WriteLine(Screen());
        string line;
        while (!PlayerLoop.Quitting && (line = Console.ReadLine()) != null)
        {
            string answer = Execute(line.Trim());
            Console.WriteLine(answer ?? Screen());
        }
        PlayerPrefs.Save();
    }

    public static void Launch()
    {
        PlayerLoop.Register("GamePlay", Build);
        PlayerLoop.Load("GamePlay");
        PlayerLoop.Frame();
    }

    // The GamePlay scene: one object holding the managers, their fields filled with placeholders.
    static void Build()
    {
        placeholders = new List<GameObject>();
        texts = new List<Text>();
        GameObject managers = new GameObject("GamePlay");
        managers.AddComponent<GameManager>();
        Gui = managers.AddComponent<GUIManager>();
        foreach (Component component in new Component[] { managers.AddComponent<ScoreManager>(), managers.AddComponent<SoundManager>(), Gui })
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(component, Placeholder(field.Name));
                else if (field.FieldType == typeof(GameObject[]))
                    field.SetValue(component, Enumerable.Range(0, 10).Select(i => Placeholder(field.Name + "[" + i + "]")).ToArray());
                else if (field.FieldType == typeof(Text))
                {
                    Text text = new GameObject(field.Name).AddComponent<Text>();
                    text.gameObject.SetActive(false);
                    texts.Add(text);
                    field.SetValue(component, text);
                }
            }
        foreach (GameObject car in Gui.selection)
        {
            car.tag = "Player";
            car.AddComponent<RCC_CarControllerV3>().enabled = false;
        }
    }

    // The lock icons and the menu camera start shown, every other placeholder hidden.
    static GameObject Placeholder(string name)
    {
        GameObject placeholder = new GameObject(name);
        bool shown = name == "mainmenuecam" || name.StartsWith("lock") || (name.StartsWith("level") && name.EndsWith("lock"));
        placeholder.SetActive(shown);
        placeholders.Add(placeholder);
        return placeholder;
    }

    // Runs one command; answers why it was not taken, or null when it was.
    public static string Execute(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        if (words[0] == "esc")
        {
            Press(KeyCode.Escape);
            return null;
        }
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            for (int frame = 0; frame < Math.Round(seconds / PlayerLoop.FrameTime); frame++)
                PlayerLoop.Frame();
            return null;
        }
        MethodInfo button = typeof(GUIManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        if (button == null || words.Length > 1) return "unknown command: " + command;
        if (Covered(words[0])) return words[0] + ": that button is covered or not there, the press is not taken";
        button.Invoke(Gui, null);
        Press(null);
        return null;
    }

    // The frame of a press; when it loads a scene, that scene's first frame too.
    static void Press(KeyCode? key)
    {
        if (PlayerLoop.Frame(key)) PlayerLoop.Frame();
    }

    // A level's button lies under its lock icon; the play button of the truck shown is there only
    // once that truck is unlocked.
    static bool Covered(string button)
    {
        if (button == "levelpannels")
            return Gui.JeepButtonCounter > 1 && !Gui.playlock[Gui.JeepButtonCounter - 2].activeSelf;
        GameObject icon = typeof(GUIManager).GetField(button + "lock")?.GetValue(Gui) as GameObject;
        return icon != null && icon.activeSelf;
    }

    public static string Screen()
    {
        return "state " + GameManager.Instance.mainstate + ", time scale " + Time.timeScale + ", sound " + (AudioListener.volume > 0 ? "on" : "off")
            + "\nshown: " + string.Join(" ", placeholders.Where(p => p.activeSelf).Select(p => p.name))
            + "\n" + string.Join(", ", texts.Select(t => t.name + " \"" + t.text + "\"")) + "\n";
    }
}
