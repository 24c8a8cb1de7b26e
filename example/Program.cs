using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the Unity player's part: builds the scripts' objects as the scene would, runs Awake,
/// Start and Update, and takes button presses typed as "Script.Method [argument]".
/// </summary>
public static class Player
{
    /// <summary>
    /// Creates the script with each GameObject that its public fields name, as a scene sets them.
    /// </summary>
    public static T Create<T>() where T : MonoBehaviour, new()
    {
        T script = new T();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, new GameObject(field.Name));
            }
        }
        return script;
    }

    /// <summary>
    /// Runs Update on each script whose object is shown, as one frame does.
    /// </summary>
    public static void Frame(IEnumerable<MonoBehaviour> scripts)
    {
        foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf))
        {
            script.SendMessage("Update");
        }
    }

    /// <summary>
    /// Calls the public handler that a line names, with a number passed as int and any other
    /// argument as a string. The activity's callbacks are not buttons and are refused.
    /// </summary>
    public static string Press(IEnumerable<MonoBehaviour> scripts, string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string[] names = words.Length == 0 ? new string[0] : words[0].Split('.');
        MonoBehaviour script = names.Length == 2 ? scripts.FirstOrDefault(s => s.GetType().Name == names[0]) : null;
        if (script == null)
        {
            return "no such script; type Script.Method [argument]";
        }
        if (names[1].EndsWith("CallBack"))
        {
            return names[1] + " is the Android activity's to send, not a button";
        }
        if (script.GetType().GetMethod(names[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) == null)
        {
            return script.GetType().Name + " has no public method " + names[1];
        }
        object argument = null;
        if (words.Length == 2)
        {
            argument = int.TryParse(words[1], out int number) ? number : words[1];
        }
        script.SendMessage(names[1], argument);
        Frame(scripts);
        return null;
    }

    static void PrintState(IEnumerable<GameObject> objects)
    {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine("scene: " + (scene.name == "" ? "#" + scene.buildIndex : scene.name)
            + ", timeScale: " + Time.timeScale + ", quality: " + QualitySettings.GetQualityLevel());
        Console.WriteLine("shown: " + string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name)));
        Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.Stored.Select(p => p.Key + "=" + p.Value)));
    }

    public static void Main()
    {
        Splansh splash = new Splansh();
        splash.SendMessage("Awake");
        splash.SendMessage("Start");
        Console.WriteLine("splash loaded scene #" + SceneManager.GetActiveScene().buildIndex);

        List<MonoBehaviour> scripts = new List<MonoBehaviour>
        {
            Create<AndroidTool>(), Create<DengLu>(), Create<Menu>(), Create<Menugraphicspause>(),
            Create<UnlockLevel>(), Create<VideoPanelView>(),
        };
        List<GameObject> objects = scripts.Select(s => s.gameObject).Concat(scripts.SelectMany(s =>
            s.GetType().GetFields().Select(f => f.GetValue(s)).OfType<GameObject>())).ToList();
        foreach (string message in new[] { "Awake", "Start" })
        {
            scripts.ForEach(s => s.SendMessage(message));
        }
        PrintState(objects);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string refusal;
            try
            {
                refusal = Press(scripts, line);
            }
            catch (Exception e)
            {
                // The player logs what a handler throws and plays on.
                refusal = e.Message;
            }
            if (refusal != null)
            {
                Console.WriteLine(refusal);
                continue;
            }
            PrintState(objects);
        }
    }
}
