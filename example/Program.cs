// The start: plays Unity's part for one level. It builds the level's objects as the scene would, runs
// 6 s of frames, then delivers each EVENT in turn and runs 6 s more after each.
//   dotnet run --project example -- LEVEL [EVENT...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static readonly Dictionary<string, Type> levels = new Dictionary<string, Type>
    {
        ["splash"] = typeof(splash),
        ["CookingChicken"] = typeof(VesselColliderS1),
        ["CookingRice"] = typeof(VesselColliderS2),
        ["CookingBiryani"] = typeof(VesselColliderS3),
    };
    static int position;

    public static int Main(string[] args)
    {
        if (args.Length == 0 || !levels.ContainsKey(args[0]))
        {
            Console.Error.WriteLine("levels: " + string.Join(", ", levels.Keys));
            return 1;
        }
        var script = Load(args[0]);
        Host.Run(6);
        foreach (var e in args.Skip(1))
        {
            Play(script, e);
            Host.Run(6);
        }
        return 0;
    }

    /// <summary>
    /// Loads the level: its script on its own object with every public GameObject field filled, hidden,
    /// and its cm's ingredients shown; beside it, the back key's plugin.
    /// </summary>
    public static MonoBehaviour Load(string level)
    {
        Application.LoadLevel(level);
        var console = Console.Out;
        Console.SetOut(TextWriter.Null); // the scene's objects are there from the start, unannounced
        new GameObject("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
        var script = (MonoBehaviour)new GameObject(levels[level].Name).AddComponent(levels[level]);
        Fill(script, false);
        var cm = levels[level].GetField("cm");
        if (cm != null)
        {
            var manager = new GameObject(cm.FieldType.Name).AddComponent(cm.FieldType);
            cm.SetValue(script, manager);
            Fill(manager, true);
        }
        Console.SetOut(console);
        return script;
    }

    /// <summary>
    /// Escape releases the back key; a public method of the script is called as its UI button does; any
    /// other word is the tag of a collider that enters the script's trigger.
    /// </summary>
    public static void Play(MonoBehaviour script, string e)
    {
        var method = script.GetType().GetMethod(e, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (e == "Escape")
            Host.Release(KeyCode.Escape);
        else if (method != null)
            method.Invoke(script, null);
        else
            script.SendMessage("OnTriggerEnter", new GameObject(e) { tag = e }.AddComponent<Collider>());
    }

    static void Fill(Component component, bool shown)
    {
        foreach (var field in component.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(component, Create(field.Name, shown));
            else if (field.FieldType == typeof(GameObject[]))
                field.SetValue(component, new[] { Create(field.Name + "[0]", shown), Create(field.Name + "[1]", shown) });
        }
    }

    static GameObject Create(string name, bool shown)
    {
        var created = new GameObject(name);
        created.AddComponent<Button>();
        created.AddComponent<Animator>();
        created.transform.position = new Vector3(position++, 0, 0);
        created.SetActive(shown);
        return created;
    }
}
