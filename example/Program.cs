/*
 * Drives the game from standard input. Each line becomes a key press, a click, a ball contact or a
 * run of frames, passed to the scripts through Host, and Show then prints only what changed. Show
 * keeps the last scene name and the last printed text for each Text object, and a scene change
 * clears that memory. A command whose key or object is found runs frames; a failed lookup prints a
 * message and runs none.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: loads the select scene, then reads one command a line and does the host's part of
/// the engine (keys, clicks, ball contacts, time). After each command it prints the scene's name
/// when it changed and each UI Text whose text changed.
/// </summary>
public static class Program
{
    const string Commands = "commands: hold KEY, release KEY, click NAME, hit NAME, wait SECONDS";
    static readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();
    static string sceneName;

    public static void Main()
    {
        // The first Frame runs Start on the scripts of the loaded scene before anything is
        // printed.
        SceneBuilder.Load("select");
        Host.Frame();
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The line is split at most once, so the argument keeps its inner spaces ("click stage
            // 1" gives "stage 1"). Because empty entries are removed and trimmed, a blank line
            // gives no words and is skipped.
            string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (words.Length == 0)
            {
                continue;
            }
            string argument = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "hold":
                    Key(argument, Input.Hold);
                    break;
                case "release":
                    Key(argument, Input.Release);
                    break;
                case "click":
                    Click(argument);
                    break;
                case "hit":
                    Hit(argument);
                    break;
                // A wait whose argument does not parse as an invariant-culture float falls to
                // default and prints the command list. Host.Run rounds seconds to frames of 1/60
                // s, so "wait 0.5" runs 30 frames.
                case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                    Host.Run(seconds);
                    break;
                default:
                    Console.WriteLine(Commands);
                    break;
            }
            // Show runs after every line, unknown commands included, so it prints whatever the
            // frames changed.
            Show();
        }
    }

    /// <summary>
    /// Enum.TryParse ignores case here, so "space" finds KeyCode.Space. A name that is not a key
    /// prints the key list and runs no frame.
    /// </summary>
    static void Key(string name, Action<KeyCode> press)
    {
        if (!Enum.TryParse(name, true, out KeyCode key))
        {
            Console.WriteLine("no key " + name + "; keys: " + string.Join(", ", Enum.GetNames<KeyCode>()));
            return;
        }
        // The frame runs right after the press, so GetKeyDown reports the key in that frame,
        // before the input stub clears its down set at the end of the frame.
        press(key);
        Host.Frame();
    }

    /// <summary>
    /// Pointer down and up on the object's handlers, then its button's click; one frame runs.
    /// </summary>
    static void Click(string name)
    {
        GameObject target = Live(name);
        if (target == null)
        {
            return;
        }
        PointerEventData pointer = new PointerEventData();
        foreach (IPointerDownHandler handler in target.GetComponents<IPointerDownHandler>())
        {
            handler.OnPointerDown(pointer);
        }
        foreach (IPointerUpHandler handler in target.GetComponents<IPointerUpHandler>())
        {
            handler.OnPointerUp(pointer);
        }
        // The ?. skips objects without a Button; their pointer handlers have still been called
        // above.
        target.GetComponent<Button>()?.OnPointerClick(pointer);
        Host.Frame();
    }

    /// <summary>
    /// Both lookups run before the check, so every missing name is reported. Host.Touch runs one
    /// frame itself, which is why Hit calls no Frame.
    /// </summary>
    static void Hit(string name)
    {
        GameObject ball = Live("ball");
        GameObject target = Live(name);
        if (ball != null && target != null)
        {
            Host.Touch(ball, target);
        }
    }

    /// <summary>
    /// This looks up the object by name and prints a message naming the active scene when nothing
    /// matches. It returns null in that case, so each caller must check.
    /// </summary>
    static GameObject Live(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
        {
            Console.WriteLine("no object named " + name + " in " + SceneManager.GetActiveScene().name);
        }
        return found;
    }

    static void Show()
    {
        string active = SceneManager.GetActiveScene().name;
        if (active != sceneName)
        {
            sceneName = active;
            // After a scene change the new scene's texts no longer match any stored value, so each
            // one with text is printed once.
            shown.Clear();
            Console.WriteLine("scene: " + active);
        }
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            // A Text seen for the first time is compared with an empty default, so it prints only
            // when it has text.
            if (text.text != shown.GetValueOrDefault(text, ""))
            {
                Console.WriteLine(text.name + ": " + text.text);
            }
            shown[text] = text.text;
        }
    }
}
