// Plays the engine's part: the two levels built in code, a frame for each line of input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Any name but "mainLevel" gives the four menu-text scripts, named so that hover can find them
    /// by name. That includes the "0" that Main starts with and that LoadLevel(0) records.
    /// </summary>
    static List<MonoBehaviour> Load(string level) => level == "mainLevel"
        ? new List<MonoBehaviour> { new PauseMenu() }
        : new[] { "txt_Play", "txt_Instructions", "txt_Credits", "txt_Quit" }
            .Select(name => (MonoBehaviour)new GUI_Menu { gameObject = { name = name } }).ToList();

    /// <summary>
    /// Stands in for engine messages: calls the script's public method of that name by reflection,
    /// and does nothing when the script has no such method.
    /// </summary>
    static void Send(MonoBehaviour script, string message) => script.GetType().GetMethod(message)?.Invoke(script, null);

    static void Main()
    {
        var scripts = Load("0");
        MonoBehaviour over = null;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // Each input line is one frame. The key and the click last only for that line, but
            // mousePosition keeps its value until the next "mouse" line.
            Input.key = words[0] == "key" ? words[1] : null;
            Input.mouseUp = words[0] == "click";
            if (words[0] == "mouse")
                Input.mousePosition = new Vector3 { x = float.Parse(words[1]), y = Screen.height - float.Parse(words[2]) };
            // Collects the scripts whose hover state changed, so their colours print after Update
            // and OnGUI have run. Distinct prints each script once, even if it was left and
            // entered in the same frame.
            var touched = new List<MonoBehaviour>();
            if (words[0] == "hover")
            {
                if (over != null) { Send(over, "OnMouseExit"); touched.Add(over); }
                // A bare "hover" only leaves the current object, and the Length check keeps
                // words[1] from being read.
                over = scripts.Find(s => words.Length > 1 && s.gameObject.name == words[1]);
                if (over != null) { Send(over, "OnMouseEnter"); touched.Add(over); }
            }
            // Snapshot, so that only a change made during this frame is printed.
            float timeScale = Time.timeScale;
            scripts.ForEach(s => Send(s, "Update"));
            scripts.ForEach(s => Send(s, "OnGUI"));
            foreach (MonoBehaviour s in touched.Distinct())
                Console.WriteLine($"{s.gameObject.name} {s.gameObject.renderer.material.color}");
            if (Time.timeScale != timeScale) Console.WriteLine($"timeScale {Time.timeScale}");
            if (Application.level != null)
            {
                Console.WriteLine($"level {Application.level}");
                // The switch happens after the frame, so the old scripts finish it. over is
                // cleared so that no OnMouseExit reaches a script that has been dropped.
                scripts = Load(Application.level);
                Application.level = null;
                over = null;
            }
            // Checked last, so that lines already printed in the quitting frame still appear
            // before "quit".
            if (Application.quit) { Console.WriteLine("quit"); return; }
        }
    }
}
