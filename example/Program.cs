// The host: does Unity's part for the game's scripts. It registers a builder per scene, loads the
// Menu scene and reads commands from standard input, one a line; after each it runs frames and
// prints the screen. Commands: click NAME, send NAME METHOD [ARG], wait SECONDS, back, tilt X,Y,
// gps LAT,LON[,ACC], quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.LoadScene("Menu");
        Engine.Run(0.1f);
        PrintScreen();
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Execute(line.Trim());
            PrintScreen();
        }
        if (!Engine.quitRequested) Application.Quit();
    }

    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "click": Click(arg); break;
            case "send":
                GameObject target = Engine.Find(arg);
                if (target == null) { Console.WriteLine("no active object " + arg); break; }
                object result = Engine.Send(target, words[2], words.Length > 3 ? Parse(words[3]) : null);
                if (result != null) Console.WriteLine("returned: " + result);
                if (target != null) Console.WriteLine(arg + " at " + target.transform.position);
                break;
            case "wait": Engine.Run((float)Parse(arg)); return;
            case "back": Input.ReleaseKey(KeyCode.Escape); break;
            case "tilt": Vector2 rate = (Vector2)Parse(arg); Input.gyro.rotationRate = new Vector3(rate.x, rate.y, 0); break;
            case "gps": Input.location.SetFix(arg); break;
            case "quit": Application.Quit(); return;
            default: Console.WriteLine("unknown command " + words[0]); return;
        }
        Engine.Run(0.1f);
    }

    // A tap: the button's listeners (nothing when it is not interactable), or for an object with
    // a collider, Unity's OnMouseUpAsButton message.
    static void Click(string name)
    {
        GameObject target = Engine.Find(name);
        if (target == null) { Console.WriteLine("no active object " + name); return; }
        Button button = target.GetComponent<Button>();
        // An exception in a listener is logged, as the engine's event system does.
        try { if (button != null) { if (button.interactable) button.onClick.Invoke(); } }
        catch (Exception e) { Debug.LogError(e); }
        if (button == null && target.GetComponent<Collider>() != null) Engine.Send(target, "OnMouseUpAsButton", null);
        else if (button == null) Console.WriteLine(name + " is not a button");
    }

    static object Parse(string word)
    {
        float number;
        float[] parts;
        if (word.Contains(','))
        {
            parts = word.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            return parts.Length == 2 ? (object)new Vector2(parts[0], parts[1]) : new Vector3(parts[0], parts[1], parts[2]);
        }
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : word;
    }

    // Every active text, dialog, map item, button and visible image of the scene.
    public static void PrintScreen()
    {
        Console.WriteLine("-- " + Engine.sceneName + " --");
        foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            if (go.GetComponent<Dialog>() != null) Console.WriteLine("dialog " + go.name);
            if (go.GetComponent<SpawnedItem>() != null) Console.WriteLine("item " + go.name);
            Button button = go.GetComponent<Button>();
            Image image = go.GetComponent<Image>();
            string sprite = image != null && image.sprite != null ? " (" + image.sprite.name + ")" : "";
            Animator animator = go.GetComponent<Animator>();
            string pulse = animator != null && animator.GetBool("isPulse") ? " pulsing" : "";
            if (button == null && image != null && image.enabled) Console.WriteLine("image " + go.name + sprite + pulse);
            if (button != null) Console.WriteLine("button " + go.name + sprite + (button.interactable ? "" : " [off]"));
            Text text = go.GetComponent<Text>();
            if (text != null && text.enabled) Console.WriteLine(go.name + ": " + text.text.Replace("\n", " "));
        }
    }
}
