// The start: does the engine's part for the game scripts. It starts the stand-in server, makes the
// root object with the game manager and both clients, loads the shop scene, and runs frames while
// it reads commands from standard input.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Boot
{
    /// <summary>
    /// What the first scene of the game holds: the manager's root object (kept across scenes)
    /// with the world and edge clients pointed at the server, then the scene itself.
    /// </summary>
    public static GameObject Start(int port, string scene)
    {
        var root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("MyGameManager"));
        root.name = "Root";
        root.AddComponent<WorldClient>().port = port;
        root.AddComponent<EdgeClient>().port = port;
        SceneManager.LoadScene(scene);
        return root;
    }

    /// <summary>
    /// Game time passes in frames of 1/60 s, each given a moment of real time so that the
    /// server's answers arrive between them.
    /// </summary>
    public static void Frames(float seconds)
    {
        for (float t = 0f; t < seconds; t += 1f / 60f)
        {
            EngineHost.Tick(1f / 60f);
            Thread.Sleep(1);
        }
    }

    /// <summary>
    /// The active object of that name, or a path of names; "name[2]" is the third one.
    /// </summary>
    public static GameObject Find(string name)
    {
        int index = 0;
        int open = name.IndexOf('[');
        if (open > 0 && name.EndsWith("]"))
        {
            index = int.Parse(name.Substring(open + 1, name.Length - open - 2));
            name = name.Substring(0, open);
        }
        return EngineHost.Roots.Where(r => r.activeSelf).SelectMany(r => r.GetComponentsInChildren<Transform>())
            .Where(t => t.name == name || Path(t.gameObject).EndsWith("/" + name) || Path(t.gameObject) == name)
            .Select(t => t.gameObject).Skip(index).FirstOrDefault();
    }

    public static string Path(GameObject obj)
    {
        var t = obj.transform;
        var path = t.name;
        while ((t = t.parent) != null)
            path = t.name + "/" + path;
        return path;
    }
}

public static class Program
{
    public static void Main()
    {
        using (var server = new WorldServer(0))
        {
            Boot.Start(server.Port, "Scene_Shop");
            Boot.Frames(1f);
            Console.WriteLine("Ready: tick [seconds], call <object> <method> [args], click <object>, type <object> <text>, key <KeyCode>, show, quit");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    break;
                Console.WriteLine("> " + line.Trim());
                try
                {
                    Run(words);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
                Boot.Frames(1f / 60f);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "tick":
                Boot.Frames(words.Length > 1 ? float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) : 1f / 60f);
                break;
            case "call":
                Call(Target(words[1]), words[2].Split(new[] { ' ' }, 2));
                break;
            case "click":
                if (!EngineHost.Click(Target(words[1])))
                    Console.WriteLine("nothing to click");
                break;
            case "type":
                EngineHost.TypeText(Target(words[1]), words.Length > 2 ? words[2] : "");
                break;
            case "key":
                EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                break;
            case "show":
                foreach (var root in EngineHost.Roots.Where(r => r.activeSelf))
                    Show(root.transform, 0);
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    static GameObject Target(string name)
    {
        var obj = Boot.Find(name);
        if (obj == null)
            throw new ArgumentException("no active object " + name);
        return obj;
    }

    /// <summary>
    /// What a button's wiring in the scene does: the public method of that name on a script of the
    /// object, with the words converted to its parameters.
    /// </summary>
    static void Call(GameObject obj, string[] words)
    {
        var args = words.Length > 1 ? words[1].Split(' ') : new string[0];
        foreach (var c in obj.GetComponents<MonoBehaviour>())
        {
            var method = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == words[0] && m.GetParameters().Length == args.Length);
            if (method == null)
                continue;
            var values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray();
            method.Invoke(c, values);
            return;
        }
        throw new ArgumentException("no method " + words[0] + " on " + obj.name);
    }

    static void Show(Transform t, int depth)
    {
        if (!t.gameObject.activeSelf)
            return;
        // GetComponents looks without making: on a placeholder GetComponent would add a blank Text.
        var text = t.gameObject.GetComponents<Text>().FirstOrDefault();
        Console.WriteLine(new string(' ', depth * 2) + t.name + (text != null && text.text != "" ? ": " + text.text : ""));
        foreach (Transform child in t)
            Show(child, depth + 1);
    }
}
