// Plays Unity's part: starts the game on its first scene, then reads one command a line and runs
// frames only on "wait". See the README for the commands.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;

public static class Program
{
    public static void Main()
    {
        bool running = true;
        Application.quitting += () => running = false;
        // Setting the path clears the settings and reloads them from this file, so it must happen
        // before any script reads a setting.
        PlayerPrefs.path = "playerprefs.txt";
        Scenes.Setup();
        // LoadLevel only marks scene 0 as pending; the Frame call then builds the main menu and
        // sends Awake, Start, FixedUpdate and Update to it.
        Application.LoadLevel(0);
        Engine.Frame();
        string line;
        // The loop ends at end of input, on "quit", or once a script calls Application.Quit and
        // the current command has returned.
        while (running && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // A bad command prints only the exception's message and the loop goes on; for
                // example, "move ball 1" runs out of words and prints the message for an index
                // outside the array.
                Console.WriteLine(e.Message);
            }
        }
    }

    public static void Run(string line)
    {
        // Empty entries are dropped, so a blank line gives an empty array, FirstOrDefault gives
        // null, and the command does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                // The optional fourth word becomes a bool if it reads true or false, and a float
                // otherwise; with only three words the method gets null.
                Find(words[1]).SendMessage(words[2], words.Length < 4 ? null : bool.TryParse(words[3], out bool flag) ? flag : Number(words[3]));
                break;
            case "key":
                // The key name is matched ignoring case, so "key escape" presses Escape, and the
                // key is down during the next frame only.
                Input.PressKey(Enum.Parse<KeyCode>(words[1], true));
                break;
            case "axis":
                Input.SetAxis(words[1], Number(words[2]));
                break;
            case "touch":
                Touch(Find(words[1]));
                break;
            case "move":
                // The position is set directly and nothing else moves the object, so it stays
                // there until a script or another move changes it.
                Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                break;
            case "pointer":
                // Form: pointer <object> down|up <x> <y> <id>; an object without the matching
                // handler gives null and a NullReferenceException message.
                PointerEventData pointer = new PointerEventData { position = new Vector2(Number(words[3]), Number(words[4])), pointerId = int.Parse(words[5]) };
                if (words[2] == "down")
                {
                    Find(words[1]).GetComponent<IPointerDownHandler>().OnPointerDown(pointer);
                }
                else
                {
                    Find(words[1]).GetComponent<IPointerUpHandler>().OnPointerUp(pointer);
                }
                break;
            case "wait":
                // Seconds become whole fixed steps: "wait 1" runs 50 frames, while "wait 0.01"
                // gives 0.5, which Math.Round takes to the even 0, so no frame runs; Time.time
                // advances only by seconds times timeScale.
                for (int frame = (int)Math.Round(Number(words[1]) / Time.fixedDeltaTime); frame > 0; frame--)
                {
                    Engine.Frame();
                }
                break;
            case "show":
                Console.WriteLine(words.Length > 1 ? Show(Find(words[1])) : Show());
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // The ball meets the object: a trigger is entered; a solid collider is hit and the ball stands on it.
    static void Touch(GameObject other)
    {
        // The ball is the first object tagged Player, which Scenes.Level creates.
        GameObject ball = Engine.objects.Find(o => o.tag == "Player");
        // The touched object must have a Collider.
        if (other.GetComponent<Collider>().isTrigger)
        {
            other.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
        }
        else
        {
            other.SendMessage("OnCollisionEnter", new Collision(ball));
            // The ball gets a single OnCollisionStay for this command, not one each frame.
            ball.SendMessage("OnCollisionStay", new Collision(other));
        }
    }

    static GameObject Find(string name)
    {
        return Scenes.Find(name) ?? throw new ArgumentException("no object named " + name);
    }

    static float Number(string word)
    {
        // The invariant culture makes "0.5" parse the same whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static string Show()
    {
        return "scene " + Application.loadedLevelName + " (" + Application.loadedLevel + ")  time " + Format(Time.time) + "  timeScale " + Format(Time.timeScale)
            + "\nskybox _Rotation " + Format(RenderSettings.skybox.GetFloat("_Rotation"))
            + "\nprefs " + Format(PlayerPrefs.all)
            + "\nurl " + Format(Application.openedURL)
            + "\nads shown " + Advertisement.shown
            + "\nobjects " + string.Join(", ", Engine.objects.Select(o => o.name));
    }

    static string Show(GameObject gameObject)
    {
        // Each component is listed on its own indented line as its type name followed by its
        // members.
        return Format(gameObject) + string.Concat(gameObject.GetComponents<Component>().Select(c => "\n  " + c.GetType().Name + " " + Members(c)));
    }

    // The public fields and properties of an object, less those every component has.
    static string Members(object target)
    {
        return string.Join("  ", target.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
            .Where(m => (m is FieldInfo || m is PropertyInfo) && m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object))
            .Select(m => m.Name + "=" + Format(m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target))));
    }

    static string Format(object value)
    {
        // Order matters: GameObject comes before Component before Object, and string and
        // IDictionary come before IEnumerable, because a string would otherwise print as a list of
        // characters.
        switch (value)
        {
            case null:
                return "null";
            case GameObject gameObject:
                return gameObject.name + (gameObject.activeSelf ? " (active)" : " (inactive)");
            case Component component:
                return component.gameObject.name;
            case UnityEngine.Object named:
                return named.name;
            case string text:
                return text;
            case float number:
                // At most three decimals, with trailing zeros dropped: 1.5f prints "1.5" and
                // 0.33333f prints "0.333".
                return number.ToString("0.###", CultureInfo.InvariantCulture);
            case IDictionary dictionary:
                return "{" + string.Join(", ", dictionary.Keys.Cast<object>().Select(key => key + "=" + Format(dictionary[key]))) + "}";
            case IEnumerable list:
                return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
            default:
                // Any other class prints its members in braces, in the same way as a component;
                // structs and primitives go through invariant-culture conversion.
                return value.GetType().IsClass ? "{" + Members(value) + "}" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
