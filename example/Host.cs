// Example host: plays the engine's part for the game's scripts. It loads the menu, then reads
// commands from standard input, one a line, until quit or the end of the input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Host
{
    const string Help = "commands: click OBJECT METHOD [VALUE], axis NAME VALUE, jump SPEED, frames N, show, quit";

    public static void Main()
    {
        // LoadLevel only records the index, so Flush builds the scene now; index 0 is Menu, the
        // first scene Register adds.
        Start();
        Console.WriteLine(Help);
        string line;
        // The loop ends when a script has called Application.Quit, when the input runs out, or
        // when Exec returns false for quit.
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Exec(line)) break;
            }
            catch (Exception e)
            {
                // A command with too few words, a number that does not parse or no Player-tagged
                // object throws here; the message is printed and the next line is read.
                Console.WriteLine(e.Message);
            }
        }
    }

    public static void Start()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Flush();
    }

    // Runs one command; false for quit. A name with spaces is written in quotes: "Mission 3".
    public static bool Exec(string line)
    {
        // Each match is a quoted run or a run of non-blank characters, with the quotes trimmed:
        // click "Mission 3" OnClick gives click, Mission 3 and OnClick.
        var words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
        switch (words.FirstOrDefault())
        {
            // A blank line has no words, so FirstOrDefault gives null and nothing runs.
            case null: break;
            case "click":
                var target = GameObject.Find(words[1]);
                if (target == null) Console.WriteLine("no active object named " + words[1]);
                else target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
                // A handler that calls LoadLevel only queues the scene; flushing here builds it
                // before the next command rather than after the next frame.
                Engine.Flush();
                break;
            // The value stays set across frames until another axis command changes it.
            case "axis": CrossPlatformInputManager.SetAxis(words[1], Number(words[2])); break;
            case "jump":
                var body = GameObject.FindWithTag("Player").GetComponent<Rigidbody>();
                body.velocity = new Vector3(body.velocity.x, Number(words[1]), body.velocity.z);
                break;
            // Zero or a negative count runs no frames.
            case "frames": for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame(); break;
            case "show": Show(); break;
            case "quit": return false;
            default: Console.WriteLine(Help); break;
        }
        return true;
    }

    /// <summary>
    /// Invariant culture, so 1.5 parses the same under any machine locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // what a player would see of each object of the scene
    static void Show()
    {
        foreach (var o in Engine.Objects())
        {
            var t = o.transform;
            int depth = 0;
            // Each ancestor adds two spaces of indent; Engine.Objects lists each root before its
            // children, so the output reads as the tree.
            for (var p = t.parent; p != null; p = p.parent) depth++;
            var line = $"{new string(' ', 2 * depth)}{o.name} [{o.tag}] {(o.activeInHierarchy ? "active" : "inactive")} position {t.position} rotation {t.eulerAngles} scale {t.localScale}";
            if (o.GetComponent<Text>() is Text text) line += $" text \"{text.text}\"";
            if (o.GetComponent<Button>() is Button button) line += button.interactable ? " button on" : " button off";
            if (o.GetComponent<Image>() is Image image) line += $" image {(image.enabled ? "on" : "off")} {image.color}";
            if (o.GetComponent<WheelCollider>() is WheelCollider wheel) line += $" wheel radius {wheel.radius:0.00} suspension {wheel.suspensionDistance:0.00}";
            if (o.GetComponent<Rigidbody>() is Rigidbody body) line += $" velocity {body.velocity} angular velocity {body.angularVelocity}";
            Console.WriteLine(line);
        }
    }
}
