// The start: loads the first scene and runs frames as the typed commands say, one a line on
// standard input; what the game does (scenes, sounds, links, ads, print, errors) is printed as
// it happens. Saved values are kept in a file in the user's home between runs.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Read once by LoadPrefs at start and rewritten by SavePrefs after every input line, so values
    /// set by the game survive between runs.
    /// </summary>
    static readonly string prefsFile =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".racing-game-prefs");

    static void Main()
    {
        // Whatever Host reports through its output delegate goes straight to standard output,
        // interleaved with the echoed commands.
        Host.output = Console.WriteLine;
        // Prefs are loaded before the first scene is built, so scripts that read PlayerPrefs on
        // start (CARCHOOSE in carCreation, for example) see the saved values.
        LoadPrefs();
        Scenes.Register();
        Host.LoadScene("preMenu");
        while (Host.sceneUnplayed) Host.Frame();
        string line;
        // Runs until standard input ends (ReadLine returns null); each line is one command.
        while ((line = Console.ReadLine()) != null)
        {
            // Only spaces separate words, and runs of spaces collapse, so "move  Car 1 2 3" splits
            // into five words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line is not echoed, runs no frame and saves nothing.
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            // Only these three exception types are reported; any other ends the program. Typical
            // sources: a missing word gives IndexOutOfRangeException, a bad number
            // FormatException, an unknown key name or object ArgumentException.
            try { Command(words); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + e.Message);
            }
            // A newly loaded scene runs its first frame before any input reaches it, as in Unity.
            while (Host.sceneUnplayed) Host.Frame();
            // Saved after every command, even one that failed, so a crash later loses at most the
            // current line.
            SavePrefs();
        }
    }

    /// <summary>
    /// Invariant culture makes "0.5" parse the same whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// GameObject.Find sees only active objects, so inactive panels cannot be addressed by name.
    /// </summary>
    static GameObject Named(string name) =>
        GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);

    /// <summary>
    /// Dispatches on the first word. Commands that change state end with one Host.Frame so the
    /// change is processed; wait, screen and prefs return before it.
    /// </summary>
    static void Command(string[] w)
    {
        switch (w[0])
        {
            case "click":
                if (!Host.Click(Named(w[1]))) Console.WriteLine("? " + w[1] + " takes no click now");
                break;
            case "send":
                // The optional fourth word is passed as a string argument; without it SendMessage
                // gets null.
                Named(w[1]).SendMessage(w[2], w.Length > 3 ? w[3] : null);
                break;
            case "set":
                GameObject control = Named(w[1]);
                // A slider takes the number; otherwise a toggle is on for "on", "true" or "1" and
                // off for any other word.
                if (control.GetComponent<Slider>()) control.GetComponent<Slider>().value = Number(w[2]);
                else if (control.GetComponent<Toggle>()) control.GetComponent<Toggle>().isOn = w[2] == "on" || w[2] == "true" || w[2] == "1";
                else throw new ArgumentException(w[1] + " is neither a slider nor a toggle");
                break;
            case "key":
                // The key name is matched without regard to case; any third word other than "down"
                // releases the key.
                Host.Key(Enum.Parse<KeyCode>(w[1], true), w[2] == "down");
                break;
            case "tilt":
                Host.Tilt(Number(w[1]));
                break;
            case "move":
                // "move Car to Ia1" copies another object's position; "move Car 1 0 5" sets x, y
                // and z.
                Named(w[1]).transform.position = w[2] == "to"
                    ? Named(w[3]).transform.position
                    : new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
                break;
            case "wait":
                // The extra frame is skipped, since Host.Run advances time itself.
                Host.Run(Number(w[1]));
                return;
            case "load":
                Host.LoadScene(w[1]);
                break;
            case "screen":
                foreach (GameObject go in Host.Live())
                {
                    Text t = go.GetComponent<Text>();
                    GUIText g = go.GetComponent<GUIText>();
                    TextMesh m = go.GetComponent<TextMesh>();
                    // An enabled Text wins, then an enabled GUIText, then a TextMesh whether
                    // enabled or not; objects with none or empty text print nothing.
                    string text = t && t.enabled ? t.text : g && g.enabled ? g.text : m ? m.text : "";
                    if (text != "") Console.WriteLine(go.name + ": " + text);
                }
                return;
            case "prefs":
                foreach (var pref in Host.prefs) Console.WriteLine(pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
                return;
            default:
                throw new ArgumentException("unknown command " + w[0]);
        }
        Host.Frame();
    }

    static void LoadPrefs()
    {
        if (!File.Exists(prefsFile)) return;
        // Each line is name, type and value separated by tabs; splitting into at most three keeps
        // tabs inside a string value. Lines with fewer parts and unknown types are skipped.
        foreach (string[] p in File.ReadAllLines(prefsFile).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
        {
            if (p[1] == "int") PlayerPrefs.SetInt(p[0], int.Parse(p[2], CultureInfo.InvariantCulture));
            if (p[1] == "float") PlayerPrefs.SetFloat(p[0], float.Parse(p[2], CultureInfo.InvariantCulture));
            if (p[1] == "string") PlayerPrefs.SetString(p[0], p[2]);
        }
    }

    /// <summary>
    /// The type column comes from the runtime type: int, float, or anything else written as string,
    /// so LoadPrefs reads back the same kinds.
    /// </summary>
    static void SavePrefs() => File.WriteAllLines(prefsFile, Host.prefs.Select(p =>
        p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
}
