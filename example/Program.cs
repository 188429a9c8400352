// The start: does the engine's part with the stand-in engine of stubs/. Loads a scene (default
// "Titulo"), then reads commands from standard input: tap, wait SECONDS, send OBJECT MESSAGE [TAG],
// show, prefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Fixes the number format so "wait 0.5" parses and printed floats use a dot whatever the
        // machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Escenas.Registrar();
        // The first argument names the starting scene, Titulo if there is none.
        Engine.LoadScene(args.Length > 0 ? args[0] : "Titulo");
        string line;
        // Runs until standard input ends, when ReadLine returns null.
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so repeated spaces don't make extra words and a blank
            // line is skipped.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            // Each command needs its exact word count; extra words, or wait with a number that
            // doesn't parse, fall through to "unknown command".
            if (words[0] == "tap" && words.Length == 1)
                Engine.Tap();
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out var seconds))
                Engine.Run(seconds);
            else if (words[0] == "send" && words.Length is 3 or 4)
                Engine.Send(words[1], words[2], words.ElementAtOrDefault(3));
            else if (words[0] == "show" && words.Length == 1)
                Engine.Objects.ForEach(o => Console.WriteLine(Describir(o)));
            else if (words[0] == "prefs" && words.Length == 1)
                foreach (var pref in PlayerPrefs.values)
                    Console.WriteLine(pref.Key + "=" + pref.Value);
            else
                Console.WriteLine("unknown command: " + line);
        }
    }

    // What a player would see of a scene object.
    static string Describir(GameObject o)
    {
        // Name, position and scale come first, then one part per component in the order the
        // components were added.
        var parts = new List<string> { o.name, "position " + o.transform.position, "scale " + o.transform.localScale };
        foreach (var c in o.components)
        {
            if (c is TextMesh mesh)
                parts.Add($"text \"{mesh.text}\"");
            if (c is Text text)
                parts.Add($"text \"{text.text}\"");
            // A plain Renderer has no sprite name, leaving two spaces that Replace collapses:
            // "renderer on  alpha 1" becomes "renderer on alpha 1".
            if (c is Renderer r)
                parts.Add($"renderer {(r.enabled ? "on" : "off")} {(r as SpriteRenderer)?.sprite?.name} alpha {r.material.color.a:0.##}".Replace("  ", " "));
            // Each animator bool follows as " Salto=True".
            if (c is Animator a)
                parts.Add("animator speed " + a.speed.ToString("0.##") + string.Concat(a.bools.Select(b => $" {b.Key}={b.Value}")));
            if (c is Rigidbody body)
                parts.Add("velocity " + body.velocity);
        }
        return string.Join(", ", parts);
    }
}
