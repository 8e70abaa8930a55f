// The host's part: starts the game at the splash scene, turns each command on standard input into
// frames and input, and prints what the screen shows after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The screen point where taps and swipes start; Scenes places the tapper box at this point
    /// divided by 100 from the camera, the same scale ScreenPointToRay uses, so (400, 300) puts it
    /// at camera + (4, 3, -1).
    /// </summary>
    public static readonly Vector2 Centre = new Vector2(400, 300);
    /// <summary>
    /// Holds the last printed value for each screen key, so Show prints only changes; Start empties
    /// it, so the first Show after a restart prints everything again.
    /// </summary>
    static readonly Dictionary<string, string> shown = new Dictionary<string, string>();

    public static void Main()
    {
        Start();
        // Runs until the game quits, input ends or a line reads quit; one Show follows each
        // command.
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            Run(line.Trim());
            Show();
        }
    }

    // A fresh start: nothing in the scene, no saved prefs, the splash scene loading.
    public static void Start()
    {
        // Destroy only marks objects, kept ones included; the frame at the end of Start removes
        // them before the splash scene is built.
        foreach (var go in Engine.Objects) UnityEngine.Object.Destroy(go);
        // PlayerPrefs, time scale, audio pause and the quit flag are process-wide statics that
        // would otherwise carry over from an earlier start.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        Engine.quit = false;
        shown.Clear();
        // Scenes must be registered before the load, because the frame builds the pending scene by
        // its index.
        Scenes.Register();
        Application.LoadLevel(0);
        // LoadLevel only marks the level as pending, so this one frame builds the splash scene at
        // its end and runs Awake; Start follows on the next frame.
        Frames(1);
    }

    public static void Run(string command)
    {
        // An empty or blank command leaves no words, so the switch gets null and prints the help
        // text.
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var arg = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            case "wait":
                // Seconds become 0.02-second frames, rounded: wait 1.5 runs 75 frames; the
                // invariant culture reads a dot as the decimal point on any system.
                Frames((int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / 0.02));
                break;
            case "tap":
                Touch(Centre, Centre);
                break;
            case "swipe":
                // A 200-pixel swipe from the centre: swipe up ends at (400, 500), and any word
                // other than up, down or left swipes right.
                var to = Centre + Direction(arg) * 200;
                Touch(Centre, to);
                break;
            case "key":
                // Down and held last only this frame, because each frame clears input; up follows
                // alone in the next frame, then 26 frames pass, about half a second.
                Input.buttonsDown.Add(arg);
                Input.buttonsHeld.Add(arg);
                Frames(1);
                Input.buttonsUp.Add(arg);
                Frames(26);
                break;
            case "escape":
                Input.keysDown.Add(KeyCode.Escape);
                Frames(1);
                break;
            case "click":
                // Picks the first active MenuController or PowerButton that has a public method of
                // exactly that name, and calls it with no arguments.
                var target = Engine.Behaviours().FirstOrDefault(b => (b is MenuController || b is PowerButton) && b.GetType().GetMethod(arg) != null);
                var button = target == null ? null : Button(target, arg);
                // A matching Button field that is not interactable blocks the call, as a
                // greyed-out button would; when no such field exists, the method is called anyway.
                if (target == null) Console.WriteLine("no button " + arg);
                else if (button != null && !button.interactable) Console.WriteLine(button.name + ": not interactable");
                else target.GetType().GetMethod(arg).Invoke(target, null);
                Frames(1);
                break;
            case "background":
                // Every object with an active behaviour gets OnApplicationPause(true) once; no
                // frame runs here.
                foreach (var go in Engine.Behaviours().Select(b => b.gameObject).Distinct().ToList()) go.SendMessage("OnApplicationPause", true);
                break;
            default:
                Console.WriteLine("commands: wait S, tap, swipe up/down/left/right, key up/down/left/right, escape, click METHOD, background, quit");
                break;
        }
    }

    // The Button that calls the method: named as it, or as it less "button"; the armor power's is pd2button.
    static Button Button(MonoBehaviour target, string method)
    {
        // Matching ignores case and looks only at public Button fields: for method playButton, a
        // field named playButton or play matches. Gives null when no field matches or the field
        // holds null.
        var name = method == "powerDefence2" ? "pd2button" : method;
        var field = target.GetType().GetFields().FirstOrDefault(f => f.FieldType == typeof(Button)
            && (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(f.Name + "button", name, StringComparison.OrdinalIgnoreCase)));
        return (Button)field?.GetValue(target);
    }

    static Vector3 Direction(string name)
    {
        return name == "up" ? new Vector3(0, 1, 0) : name == "down" ? new Vector3(0, -1, 0) : name == "left" ? new Vector3(-1, 0, 0) : new Vector3(1, 0, 0);
    }

    // A touch begins at from, moves to to and ends there, a frame each; then half a second.
    static void Touch(Vector2 from, Vector2 to)
    {
        // Each phase is seen for exactly one frame, since every frame ends by clearing the
        // touches.
        Input.touches = new[] { new Touch { position = from, phase = TouchPhase.Began } };
        Frames(1);
        Input.touches = new[] { new Touch { position = to, phase = TouchPhase.Moved } };
        Frames(1);
        Input.touches = new[] { new Touch { position = to, phase = TouchPhase.Ended } };
        Frames(26);
    }

    public static void Frames(int count)
    {
        // Stops early once the game quits, so the frames left in a wait are never run.
        for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
    }

    // Prints each UI text whose value changed, the cube's place and heading, and the objects by tag.
    public static void Show()
    {
        // Text objects are keyed by object name; line breaks become spaces so each value prints on
        // one line.
        var screen = new List<KeyValuePair<string, string>>();
        foreach (var go in Engine.Objects)
            if (go.GetComponent<Text>() is Text text) screen.Add(new KeyValuePair<string, string>(go.name, text.text.Replace("\n", " ")));
        // Found by the tag cuba; with no cube no entry is added, and its last value stays in
        // shown.
        if (GameObject.FindGameObjectWithTag("cuba") is GameObject cube)
            screen.Add(new KeyValuePair<string, string>("cube", cube.transform.position + " heading " + cube.transform.rotation.eulerAngles.y));
        // Counts live objects per tag in the order tags first appear, leaving out Untagged; two
        // enemies and a coin give enemy 2, coins 1.
        screen.Add(new KeyValuePair<string, string>("objects", string.Join(", ", Engine.Objects.Where(o => o.tag != "Untagged").GroupBy(o => o.tag).Select(g => g.Key + " " + g.Count()))));
        foreach (var item in screen)
            if ((shown.TryGetValue(item.Key, out var old) ? old : "") != item.Value)
            {
                shown[item.Key] = item.Value;
                Console.WriteLine(item.Key + ": " + item.Value);
            }
    }
}
