// The start: the host's part of the game and no more. It opens scene Main, then reads commands from standard
// input, one a line, until it ends: load NAME, wait SECONDS, tap NAME, drag NAME TARGET, show NAME.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>The frames that a drag takes: half a second.</summary>
    private const int DragFrames = 15;

    static Player()
    {
        // A static constructor runs before Main, so SceneLayouts is set before the first scene is
        // opened.
        FrameLoop.SceneLayouts = Layouts.Build;
    }

    public static void Main()
    {
        // The loop ends when ReadLine returns null at the end of input.
        Command("load Main");
        for (var line = Console.ReadLine(); line != null; line = Console.ReadLine()) Command(line);
    }

    public static void Command(string line)
    {
        // With a count of 2, everything after the first word stays in one piece as the argument,
        // spaces included.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        var argument = words.Length > 1 ? words[1] : "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "load":
                FrameLoop.Open(argument);
                // One step right after opening runs every Start method of the new scene, so the
                // first command after load already sees the state they set.
                FrameLoop.Step();
                break;
            // The number is parsed with the invariant culture, so "0.5" works in any locale. A
            // wait whose number fails to parse matches no case and is reported as unknown. Run
            // rounds to whole frames: "wait 1" runs 30 frames, and "wait 0.01" runs none.
            case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                FrameLoop.Run(seconds);
                break;
            case "tap":
                Tap(argument);
                break;
            case "drag":
                // "drag fish wheel (3)" splits into dragged "fish" and target "wheel (3)". Only
                // the target name may contain spaces.
                var names = argument.Split(' ', 2);
                Drag(names[0], names.Length > 1 ? names[1] : "");
                break;
            case "show":
                var shown = Find(argument);
                // A missing object has already been reported by Find, so nothing more is printed.
                if (shown != null) Console.WriteLine(Describe(shown));
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + line.Trim());
                break;
        }
    }

    private static GameObject Find(string name)
    {
        var found = GameObject.Find(name);
        if (found == null) Console.WriteLine("no object " + name);
        return found;
    }

    /// <summary>Mouse events reach only an object whose collider is enabled.</summary>
    private static bool TakesPointer(GameObject pressed)
    {
        // Only the first collider is checked. If there is none, ?. yields null, which is not true,
        // so the object is refused.
        if (pressed.GetComponent<Collider>()?.enabled == true) return true;
        Console.WriteLine(pressed.name + " takes no taps");
        return false;
    }

    private static void Tap(string name)
    {
        var tapped = Find(name);
        if (tapped == null) return;
        var button = tapped.GetComponent<Button>();
        // A button's listeners run whatever its position, collider or enabled flag.
        if (button != null) button.onClick.Invoke();
        else if (TakesPointer(tapped))
        {
            // The pointer is set to the object's screen point so scripts that read
            // Input.mousePosition see it there. No frame runs between press and release.
            Input.mousePosition = Camera.main.WorldToScreenPoint(tapped.transform.position);
            tapped.SendMessage("OnMouseDown");
            tapped.SendMessage("OnMouseUp");
        }
    }

    /// <summary>Presses the object, moves the pointer onto the target over half a second, releases.</summary>
    private static void Drag(string name, string targetName)
    {
        var dragged = Find(name);
        // The target is looked up only when the dragged object exists, so at most one "no object"
        // line is printed.
        var target = dragged == null ? null : Find(targetName);
        if (target == null || !TakesPointer(dragged)) return;
        var start = Camera.main.WorldToScreenPoint(dragged.transform.position);
        var end = Camera.main.WorldToScreenPoint(target.transform.position);
        Input.mousePosition = start;
        dragged.SendMessage("OnMouseDown");
        for (int i = 1; i <= DragFrames; i++)
        {
            // At i = 15 the fraction is exactly 1 and the pointer lands on the target. Each of the
            // 15 steps runs a frame, so scripts' Update and contacts run while the drag is under
            // way.
            Input.mousePosition = start + (end - start) * ((float)i / DragFrames);
            dragged.SendMessage("OnMouseDrag");
            FrameLoop.Step();
        }
        // No frame runs after the release, so its effects appear at the next wait or load.
        dragged.SendMessage("OnMouseUp");
    }

    /// <summary>One line of what the screen shows of the object.</summary>
    private static string Describe(GameObject shown)
    {
        var transform = shown.transform;
        // Only the z angle is printed, to at most two decimals, for example "angle 90".
        var line = FormattableString.Invariant($"{shown.name}: position {transform.position} scale {transform.localScale} angle {transform.localEulerAngles.z:0.##}");
        var sprite = shown.GetComponent<SpriteRenderer>();
        if (sprite != null) line += " sprite " + (sprite.enabled ? "on" : "off");
        var collider = shown.GetComponent<Collider>();
        if (collider != null) line += " collider " + (collider.enabled ? "on" : "off");
        var text = shown.GetComponent<Text>();
        if (text != null) line += " text \"" + text.text + "\"";
        var image = shown.GetComponent<Image>();
        if (image != null) line += FormattableString.Invariant($" fill {image.fillAmount:0.##}");
        // The object counts as playing if either its particle system or its audio source is
        // playing.
        if (shown.GetComponent<ParticleSystem>()?.isPlaying == true || shown.GetComponent<AudioSource>()?.isPlaying == true) line += " playing";
        return line;
    }
}
