// The start: the engine's part of playing the game. Loads SplashScene in the engine stand-in,
// then runs the player's commands from standard input, one a line (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Scenes must be registered before the first load, since Load looks the name up. Each input
    /// line then runs in turn until input ends, and prefs are written to disk only after that.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("SplashScene");
        for (string line; (line = Console.ReadLine()) != null; )
            Run(line);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Commands that touch the game only build an action here, so a bad name fails before any frame
    /// runs. The action then runs as the input of one 0.02-second frame. Any error prints as the
    /// line and its message.
    /// </summary>
    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Action act = null;
        try
        {
            switch (w.FirstOrDefault())
            {
                case null:
                    break;
                case "wait":
                    // The 0.001 margin keeps rounding in t from adding a frame: "wait 1" runs 50
                    // frames, and "wait 0.05" rounds up to 3.
                    for (double t = 0; t < double.Parse(w[1], CultureInfo.InvariantCulture) - 0.001; t += 0.02)
                        Engine.Frame(0.02f);
                    break;
                case "key":
                    Engine.PressKey(Enum.Parse<KeyCode>(w[1]));
                    break;
                case "show":
                    Console.WriteLine("== " + Engine.SceneName);
                    foreach (GameObject o in Engine.Objects.Where(o => o.transform.parent == null))
                        Show(o, "");
                    break;
                case "tap":
                    Button b = Find(w[1]).GetComponent<Button>() ?? throw new ArgumentException("no button " + w[1]);
                    // Activity and interactable are checked when the frame runs, so tapping a
                    // hidden or locked button does nothing.
                    act = () => { if (b.gameObject.activeInHierarchy && b.interactable) b.onClick.Invoke(); };
                    break;
                case "enter":
                case "stay":
                case "exit":
                    GameObject target = Find(w[1]);
                    Collider other = Find(w[2]).GetComponent<Collider>();
                    // The word becomes the message name: "enter" sends OnTriggerEnter with the
                    // second object's Collider.
                    act = () => target.SendMessage("OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1), other);
                    break;
                case "call":
                    act = Call(Find(w[1]), w[2], w.ElementAtOrDefault(3));
                    break;
                case "set":
                    string[] name = w[2].Split('.');
                    // Only the first and last dotted parts count: the component by its type name,
                    // then its public field. The value is converted now, so a bad number fails
                    // before the frame.
                    Component c = Find(w[1]).GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == name[0]) ?? throw new ArgumentException("no component " + name[0]);
                    FieldInfo f = c.GetType().GetField(name.Last()) ?? throw new ArgumentException("no field " + w[2]);
                    object value = Convert.ChangeType(w[3], f.FieldType, CultureInfo.InvariantCulture);
                    act = () => f.SetValue(c, value);
                    break;
                default:
                    throw new ArgumentException("no command " + w[0]);
            }
            // The player's touches and the kits' doings happen within a frame, as on the device.
            if (act != null)
                Engine.Frame(0.02f, act);
        }
        catch (Exception e)
        {
            // Errors from a reflected call arrive wrapped, so the inner message is shown when
            // there is one.
            Console.WriteLine(line + ": " + (e.InnerException ?? e).Message);
        }
    }

    public static GameObject Find(string name) =>
        Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    // The public method on the first component that has it; an object parameter takes the component's field named arg.
    static Action Call(GameObject o, string method, string arg)
    {
        foreach (Component c in o.GetComponents<Component>())
        {
            // Components are tried in the order they were added, and the first public method with
            // the name wins.
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == method);
            if (m == null)
                continue;
            Type type = m.GetParameters().FirstOrDefault()?.ParameterType;
            // Only the first parameter is filled, and a field's value is read now, not when the
            // frame runs. For example, "call GunShop Button_Click next" passes the string "next".
            object[] args = type == null ? null
                : new[] { type.IsPrimitive || type == typeof(string) ? Convert.ChangeType(arg, type, CultureInfo.InvariantCulture)
                    : (c.GetType().GetField(arg) ?? throw new ArgumentException("no field " + arg)).GetValue(c) };
            return () => m.Invoke(c, args);
        }
        throw new ArgumentException("no method " + method);
    }

    static void Show(GameObject o, string indent)
    {
        // A switched-off object hides its whole subtree; shown lines read like "Bar [0.50]" or
        // "Play (button)".
        if (!o.activeSelf)
            return;
        Text text = o.GetComponent<Text>();
        Image image = o.GetComponent<Image>();
        Button button = o.GetComponent<Button>();
        Console.WriteLine(indent + o.name + (text != null ? " \"" + text.text + "\"" : "")
            + (image != null ? " [" + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + "]" : "")
            + (button != null ? (button.interactable ? " (button)" : " (locked)") : ""));
        foreach (Transform child in o.transform)
            Show(child.gameObject, indent + "  ");
    }
}
