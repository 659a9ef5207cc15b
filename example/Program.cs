using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The start: builds the scene of the script named on the command line, then runs one line of
// standard input after another, each with at least one frame. What the scripts and the engine's
// stand-in log is printed as it comes.
// The engine's stand-in is a phone, which has no TEMP.
Environment.SetEnvironmentVariable("TEMP", null);
Scenes.Build(args.Length > 0 ? args[0] : "Scene4");
// The scene starts (Start runs) with the first line that is not a "set", which stands for what
// earlier scenes left in GameManager.
bool started = false;
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    string rest = string.Join(" ", words.Skip(1));
    try
    {
        if (!started && words[0] != "set")
        {
            started = true;
            Engine.Frame();
        }
        switch (words[0])
        {
            case "press": Engine.Press(Number(words[1]), Number(words[2])); break;
            case "move": Engine.Move(Number(words[1]), Number(words[2])); break;
            case "release": Engine.Release(); break;
            case "wait": Engine.Run(Number(words[1])); break;
            case "send": Send(words); break;
            case "set":
                typeof(GameManager).GetField(words[1]).SetValue(GameManager.Instance, int.Parse(words[2]));
                Engine.Frame();
                break;
            case "show": Show(rest); break;
            default: Console.WriteLine("commands: press X Y, move X Y, release, send OBJECT METHOD [INT], wait SECONDS, set FIELD VALUE, show OBJECT"); break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
}

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

// send OBJECT METHOD [INT]: the object's name may hold spaces, so the words are read from the end.
static void Send(string[] words)
{
    int end = words.Length, value = 0;
    bool withValue = int.TryParse(words[end - 1], out value) && end > 3;
    if (withValue)
        end--;
    string name = string.Join(" ", words.Skip(1).Take(end - 2));
    GameObject target = GameObject.Find(name);
    if (target == null)
        Console.WriteLine("no active object " + name);
    else
        target.SendMessage(words[end - 1], withValue ? value : null);
    Engine.Frame();
}

static void Show(string name)
{
    GameObject shown = Engine.objects.LastOrDefault(o => o.name == name);
    if (shown == null)
    {
        Console.WriteLine("no object " + name);
    }
    else
    {
        Transform t = shown.transform;
        Console.WriteLine($"{name}: active {shown.activeInHierarchy}, position {t.position}, scale {t.localScale}, rotation {t.localEulerAngles}");
        foreach (Component component in shown.components.Where(c => !(c is Transform)))
        {
            var fields = component.GetType().GetFields().Select(f => f.Name + " " + Text(f.GetValue(component)))
                .Concat(component.GetType().GetProperties().Where(p => p.Name == "isPlaying").Select(p => p.Name + " " + p.GetValue(component)));
            Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields));
        }
    }
    Engine.Frame();
}

static string Text(object value) => value is GameObject o ? o.name : value is GameObject[] all ? "[" + string.Join(", ", all.Select(Text)) + "]" : value?.ToString() ?? "none";
