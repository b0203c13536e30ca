/*
 * Runs the game's scripts from the console: Main registers the scenes, loads MainMenu and runs two
 * frames, then reads one command per line until input ends, "quit" is typed or Host.quitRequested
 * is set. "wait N" goes to Host.Wait, and any other non-empty line runs through Execute inside
 * Host.RunFrame. Apart from "show", "prefs" and "toggle NAME", Execute reads a line as
 * "Type.member [argument]". FindComponent picks the component, Call invokes a public method or
 * reads or sets a public field, and TryRead turns the argument into the type that is needed.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The player: does the host's part for the game's scripts. It loads "MainMenu", then reads one
/// command a line (see README.md) and runs one frame after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        // The first command-line argument names the prefs file; with none, "PlayerPrefs.txt" is
        // used.
        Host.Reset(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
        SceneManager.LoadScene("MainMenu");
        // The load takes effect at the end of the first frame, and Start runs in the second.
        Host.RunFrame();
        Host.RunFrame();

        string line;
        // quitRequested is checked before each read, so a quit the game asks for ends the loop
        // without waiting for another line; a null from ReadLine means input has ended.
        while (!Host.quitRequested && (line = Console.ReadLine()) != null)
        {
            string command = line.Trim();
            // With input from a file or pipe the line is not shown as typed, so each command is
            // echoed ahead of its output.
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + command);
            }
            if (command == "quit")
            {
                break;
            }
            if (command.StartsWith("wait "))
            {
                // Everything after "wait " is parsed with the invariant culture, so "wait 0.5"
                // passes 0.5 on any machine; "wait soon" is reported and nothing runs.
                if (float.TryParse(command.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    Host.Wait(seconds);
                }
                else
                {
                    Console.WriteLine("Can't carry out: " + command);
                }
            }
            else if (command.Length > 0)
            {
                Host.RunFrame(() => Execute(command));
            }
        }
    }

    private static void Execute(string command)
    {
        if (command == "show")
        {
            foreach (GameObject gameObject in Host.GameObjects.Where(o => o.transform.parent == null))
            {
                Show(gameObject, 0);
            }
            return;
        }
        if (command == "prefs")
        {
            foreach (var pair in Host.Prefs)
            {
                Console.WriteLine(pair.Key + "=" + pair.Value);
            }
            return;
        }

        if (command.StartsWith("toggle "))
        {
            Flip(command.Substring(7).Trim());
            return;
        }

        // Splitting with a limit of 2 keeps spaces in the argument: "TextTyper.message hello
        // world" gives the target ["TextTyper", "message"] and the argument "hello world". A
        // target without exactly one dot leaves component null and is reported.
        string[] words = command.Split(' ', 2);
        string[] target = words[0].Split('.');
        string argument = words.Length > 1 ? words[1].Trim() : null;
        Component component = target.Length == 2 ? FindComponent(target[0]) : null;
        if (component == null)
        {
            Console.WriteLine("Can't carry out: " + command + " (no such loaded component)");
            return;
        }
        try
        {
            // Exceptions thrown by the invoked member arrive wrapped in TargetInvocationException
            // and are printed by their inner type and message instead of ending the player.
            if (!Call(component, target[1], argument))
            {
                Console.WriteLine("Can't carry out: " + command + " (no such member, or a bad argument)");
            }
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("Exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }

    /// <summary>
    /// A tap on a toggle: flips isOn of the Toggle on the named object, an active one first. Its
    /// handlers are commands of their own.
    /// </summary>
    private static void Flip(string name)
    {
        Toggle toggle = TryRead(name, typeof(GameObject), out object found) ? ((GameObject)found).GetComponent<Toggle>() : null;
        if (toggle == null)
        {
            Console.WriteLine("Can't carry out: toggle " + name + " (no such toggle)");
            return;
        }
        toggle.isOn = !toggle.isOn;
        Console.WriteLine(name + ": isOn " + toggle.isOn);
    }

    /// <summary>
    /// The loaded component of that type, an active one first.
    /// </summary>
    private static Component FindComponent(string typeName)
    {
        // The type is found by simple name among the types of the assemblies holding GameManager,
        // GameObject and FPSPlayer, searched in that order; the first match that derives from
        // Component wins.
        Type type = new[] { typeof(GameManager), typeof(GameObject), typeof(FPSPlayer) }
            .SelectMany(t => t.Assembly.GetTypes())
            .FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
        if (type == null)
        {
            return null;
        }
        Component found = null;
        foreach (GameObject gameObject in Host.GameObjects)
        {
            Component component = gameObject.GetComponent(type);
            // An active holder is returned at once; otherwise the first inactive holder is kept
            // and returned after the loop, or null when no loaded object has the type.
            if (component != null && gameObject.activeInHierarchy)
            {
                return component;
            }
            found = found ?? component;
        }
        return found;
    }

    /// <summary>
    /// Calls a public method as a click would, starting it as a coroutine when it returns one, or
    /// sets a public field. The argument is read as the parameter's type.
    /// </summary>
    private static bool Call(Component component, string member, string argument)
    {
        int count = argument == null ? 0 : 1;
        // Only methods with exactly as many parameters as arguments given are candidates, and they
        // are tried by Rank. With "5", Foo(int) runs before Foo(string); with "abc" the int and
        // float reads fail and Foo(string) runs.
        var methods = component.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(m => m.Name == member && m.GetParameters().Length == count)
            .OrderBy(m => count == 0 ? 0 : Rank(m.GetParameters()[0].ParameterType));
        foreach (MethodInfo method in methods)
        {
            object[] values = new object[count];
            // An argument that does not read as this overload's parameter type moves on to the
            // next overload instead of failing.
            if (count == 1 && !TryRead(argument, method.GetParameters()[0].ParameterType, out values[0]))
            {
                continue;
            }
            object result = method.Invoke(component, values);
            // A returned enumerator is handed to StartCoroutine on the component instead of being
            // stepped here.
            if (result is IEnumerator routine)
            {
                ((MonoBehaviour)component).StartCoroutine(routine);
            }
            else if (method.ReturnType != typeof(void))
            {
                Console.WriteLine(member + " = " + result);
            }
            return true;
        }
        // The field is tried only when no method was invoked. Without an argument it is only read
        // and printed; with one, the argument must read as the field's type before it is set.
        FieldInfo field = component.GetType().GetField(member, BindingFlags.Public | BindingFlags.Instance);
        object value = null;
        if (field == null || (argument != null && !TryRead(argument, field.FieldType, out value)))
        {
            return false;
        }
        if (argument != null)
        {
            field.SetValue(component, value);
        }
        Console.WriteLine(member + " = " + field.GetValue(component));
        return true;
    }

    // An argument that reads as a number is tried on a number overload before a string one.
    private static int Rank(Type type)
    {
        // The ranks are int 0, float 1, any other non-string type 2, and string 3, last, because
        // any text reads as a string.
        return type == typeof(int) ? 0 : type == typeof(float) ? 1 : type == typeof(string) ? 3 : 2;
    }

    private static bool TryRead(string argument, Type type, out object value)
    {
        value = null;
        if (type == typeof(GameObject))
        {
            // A GameObject argument is an exact object name: an active object first, else the
            // first inactive one; an unknown name gives false.
            GameObject[] named = Host.GameObjects.Where(o => o.name == argument).ToArray();
            value = named.FirstOrDefault(o => o.activeInHierarchy) ?? named.FirstOrDefault();
            return value != null;
        }
        try
        {
            // Under the invariant culture, "1.5" reads as a float but throws FormatException for
            // int, and "9999999999" throws OverflowException for int. A type Convert cannot build
            // from a string, such as an enum, throws InvalidCastException. All three give false.
            value = Convert.ChangeType(argument, type, CultureInfo.InvariantCulture);
            return true;
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
        {
            return false;
        }
    }

    /// <summary>
    /// An active object and what it shows, then its active children, indented.
    /// </summary>
    private static void Show(GameObject gameObject, int depth)
    {
        // An inactive object is skipped together with its whole subtree, so hidden panels and
        // their children are not printed.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        string line = new string(' ', 2 * depth) + gameObject.name;
        Text text = gameObject.GetComponent<Text>();
        Toggle toggle = gameObject.GetComponent<Toggle>();
        Image image = gameObject.GetComponent<Image>();
        Button button = gameObject.GetComponent<Button>();
        InputField inputField = gameObject.GetComponent<InputField>();
        // Each UI component present adds its own part, so an object that has several prints them
        // one after another on the same line.
        line += text != null ? ": \"" + text.text + "\"" : "";
        line += toggle != null ? ": isOn " + toggle.isOn : "";
        line += image != null ? ": fillAmount " + image.fillAmount.ToString(CultureInfo.InvariantCulture) : "";
        line += button != null ? ": interactable " + button.interactable : "";
        line += inputField != null ? ": \"" + inputField.text + "\"" : "";
        line += gameObject.GetComponent<FPSPlayer>() != null ? ": position " + gameObject.transform.position : "";
        Console.WriteLine(line);
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            Show(gameObject.transform.GetChild(i).gameObject, depth + 1);
        }
    }
}
