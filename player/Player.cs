// The start: a console program that does Unity's part for the game scripts. It holds the scene list,
// runs frames and passes on what a person does (a click, a key, a collision). Commands: see README.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// Runs on first use of Player, so tests that call only Run still get the build list before any
    /// load.
    /// </summary>
    static Player()
    {
        Scenes.Register();
    }

    public static void Main()
    {
        // LoadLevel only marks build index 0, Splash, as pending. This Frame builds it at its end,
        // and the scene's Start methods run on the next frame.
        Application.LoadLevel(0);
        Engine.Frame();
        string line;
        // Reads one command per line until input ends or a quit. At end of input, the quit below
        // still calls OnApplicationQuit once.
        while ((line = Console.ReadLine()) != null)
            if (!Run(line)) return;
        Run("quit");
    }

    /// <summary>Carries out one command; false once it is quit.</summary>
    public static bool Run(string line)
    {
        // The first word is the command and the trimmed rest is its argument. words splits that
        // argument into at most three parts, so a set value keeps its spaces: "set GameOver active
        // true" gives GameOver, active and true.
        var command = line.Trim().Split(' ', 2);
        var arg = command.Length > 1 ? command[1].Trim() : "";
        var words = arg.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // A bad number, an unknown enum name or a missing word throws here and is reported as
        // cannot read. Exceptions inside scripts are caught by the engine and never get this far.
        try
        {
            switch (command[0])
            {
                case "": break;
                case "frames": Frames(int.Parse(arg)); break;
                // Seconds become 0.02 s frames, rounded: "wait 1.9" runs 95 frames. Each frame
                // advances scaled time by 0.02 times timeScale, so a wait while timeScale is 0
                // moves no coroutine on.
                case "wait": Frames((int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / 0.02)); break;
                // A key or a GUI click lasts one frame, because Frame clears both at its end.
                case "key": Engine.PressKey(Enum.Parse<KeyCode>(arg)); Engine.Frame(); break;
                case "gui": Engine.ClickGui(arg); Engine.Frame(); break;
                case "load": Application.LoadLevel(arg); Engine.Frame(); break;
                case "send":
                    // send and enter find only objects active in the hierarchy. When they find
                    // them, each runs one frame after the message, so timings counted in frames
                    // include it.
                    var target = Active(words[0]);
                    if (target == null) break;
                    target.SendMessage(words[1]);
                    Engine.Frame();
                    break;
                case "enter":
                    GameObject trigger = Active(words[0]), other = Active(words[1]);
                    if (trigger == null || other == null) break;
                    if (other.collider == null) { Console.WriteLine(words[1] + " has no collider"); break; }
                    // Plays the part of physics: the trigger object's scripts get OnTriggerEnter
                    // with the other object's collider.
                    trigger.SendMessage("OnTriggerEnter", other.collider);
                    Engine.Frame();
                    break;
                // set and show also reach inactive objects (see Any), and neither runs a frame.
                case "set": Set(words[0], words[1], words[2]); break;
                case "show": if (arg == "") ShowScene(); else Show(arg); break;
                case "quit": Engine.Quit(); return false;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        catch (Exception)
        {
            Console.WriteLine("cannot read: " + line);
        }
        return true;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    static GameObject Active(string name)
    {
        var found = GameObject.Find(name);
        if (found == null) Console.WriteLine("no active object " + name);
        return found;
    }

    static GameObject Any(string name)
    {
        var found = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (found == null) Console.WriteLine("no object " + name);
        return found;
    }

    /// <summary>
    /// member is either active or Component.field. For "set Wheel2 WheelCollider.rpm 60", that is
    /// the first component whose type name is WheelCollider and its public field rpm, set to 60f.
    /// Without a dot, the missing part throws and Run prints cannot read.
    /// </summary>
    static void Set(string name, string member, string value)
    {
        var target = Any(name);
        if (target == null) return;
        if (member == "active") { target.SetActive(bool.Parse(value)); return; }
        var parts = member.Split('.');
        var component = target.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == parts[0]);
        var field = component?.GetType().GetField(parts[1]);
        var property = component?.GetType().GetProperty(parts[1]);
        // A field wins over a property, and a property counts only if it has a public setter.
        var type = field?.FieldType ?? (property?.GetSetMethod() != null ? property.PropertyType : null);
        if (type == null) { Console.WriteLine("no member " + member + " on " + name); return; }
        // Parses with the invariant culture, so "0.5" reads the same on any machine. A type
        // Convert cannot make, such as Vector3, throws into Run's catch.
        var converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(component, converted); else property.SetValue(component, converted);
    }

    static void ShowScene()
    {
        Console.WriteLine("scene " + Application.loadedLevelName + ", timeScale " + Text(Time.timeScale));
        // Lists the names of objects active in the hierarchy, in the order they were made.
        Console.WriteLine(string.Join(", ", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
    }

    static void Show(string name)
    {
        var target = Any(name);
        if (target == null) return;
        Console.WriteLine(name + ": active " + target.activeSelf + ", in hierarchy " + target.activeInHierarchy);
        // DeclaredOnly lists just the members the component's own class declares, so the inherited
        // enabled is added by hand below for behaviours.
        const BindingFlags own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
        foreach (var component in target.GetComponents<Component>())
        {
            var type = component.GetType();
            var members = type.GetFields(own).Select(f => f.Name + " " + Text(f.GetValue(component)))
                .Concat(type.GetProperties(own).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + " " + Text(p.GetValue(component))));
            if (component is Behaviour behaviour) members = members.Append("enabled " + behaviour.enabled);
            Console.WriteLine("  " + type.Name + ": " + string.Join(", ", members));
        }
    }

    /// <summary>
    /// Object references print as their object's name, and numbers print with the invariant
    /// culture. Vector3 is not IFormattable, so it uses its own ToString.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        GameObject o => o.name,
        Component c => c.name,
        Array array => "[" + string.Join(" ", array.Cast<object>().Select(Text)) + "]",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString()
    };
}
