// The host's part that Unity plays: starts a scene, reads the player's steps from standard input,
// runs the frames and prints what the stand-in kept for each step.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Start(args.Length > 0 ? args[0] : "oda sahnesi");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "") continue;
            string problem = Do(line.Trim());
            if (problem != null) Console.WriteLine(problem);
            foreach (var kept in Engine.log.GroupBy(l => l))
                Console.WriteLine("  " + kept.Key + (kept.Count() > 1 ? " ×" + kept.Count() : ""));
            Engine.log.Clear();
            var player = GameObject.FindGameObjectWithTag("Player");
            string said = Scenes.text != null && Scenes.text.enabled ? Scenes.text.text : "";
            Console.WriteLine($"{Engine.time:0.00}s  {Engine.scene}  player {(Vector2?)player?.transform.position}  \"{said}\"");
        }
    }

    // One step: "D+Mouse0 0.5", "wait 2" or "click devam"; gives what was wrong with it, or null.
    static string Do(string line)
    {
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "click")
            return Click(words[1]) ? null : "can't click " + words[1] + " now";
        if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
            return "can't read: " + line;
        var names = words[0] == "wait" ? new string[0] : words[0].Split('+');
        if (names.Any(n => !Enum.GetNames<KeyCode>().Contains(n)))
            return "can't read: " + line;
        Hold(seconds, names.Select(Enum.Parse<KeyCode>).ToArray());
        return null;
    }

    // Holds the keys for that many seconds of frames, then lets them go.
    public static void Hold(float seconds, params KeyCode[] keys)
    {
        foreach (var key in keys) Input.Hold(key);
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Step();
        foreach (var key in keys) Input.Release(key);
    }

    // Presses a UI button of the scene; a button on a hidden object can't be pressed.
    public static bool Click(string name)
    {
        if (!Scenes.buttons.TryGetValue(name, out var button) || button.shown != null && !button.shown.activeSelf) return false;
        button.click();
        return true;
    }
}
