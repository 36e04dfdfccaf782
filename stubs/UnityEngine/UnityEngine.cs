// A stand-in for the Unity engine, not the engine: only the members that the scripts in src/ use,
// doing the engine's part plainly from the state that a host program sets each frame.
using System;

namespace UnityEngine;

public class MonoBehaviour
{
    public GameObject gameObject = new GameObject();
    public static void print(object message) => Console.WriteLine(message);
}

public class GameObject
{
    public string name;
    public Renderer renderer = new Renderer();
}

public class Renderer
{
    public Material material = new Material();
}

public class Material
{
    public Color color = Color.white;
}

public struct Color
{
    public float r, g, b, a;
    public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
}

public struct Color32
{
    Color color;
    public Color32(byte r, byte g, byte b, byte a) => color = new Color { r = r / 255f, g = g / 255f, b = b / 255f, a = a / 255f };
    public static implicit operator Color(Color32 c) => c.color;
}

public struct Rect
{
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public struct Vector3
{
    public float x, y;
}

public class GUISkin
{
}

public static class GUI
{
    public static GUISkin skin;
    static Rect group;

    public static void BeginGroup(Rect position) => group = position;
    public static void EndGroup() => group = new Rect();
    public static void Box(Rect position, string text) => Draw("Box", position, text);

    public static bool Button(Rect position, string text)
    {
        Draw("Button", position, text);
        float x = Input.mousePosition.x - group.x - position.x, y = Screen.height - Input.mousePosition.y - group.y - position.y;
        return Input.GetMouseButtonUp(0) && x >= 0 && x < position.width && y >= 0 && y < position.height;
    }

    static void Draw(string control, Rect r, string text) =>
        Console.WriteLine($"{control} \"{text}\" ({group.x + r.x}, {group.y + r.y}, {r.width}, {r.height})");
}

// Set by the host each frame.
public static class Input
{
    public static string key;
    public static bool mouseUp;
    public static Vector3 mousePosition;

    public static bool GetKeyDown(string name) => name == key;
    public static bool GetKey(string name) => name == key;
    public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
}

public static class Application
{
    public static string level;
    public static bool quit;

    /// <summary>
    /// Unity loads the level here; this stub only records the name (an index as its digits) for the
    /// host to act on.
    /// </summary>
    public static void LoadLevel(string name) => level = name;
    public static void LoadLevel(int index) => level = index.ToString();
    public static void Quit() => quit = true;
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Screen
{
    /// <summary>
    /// Unity reports the real screen size; this stub fixes it at 1366 by 768.
    /// </summary>
    public const int width = 1366, height = 768;
}

public class WaitForSeconds
{
    public readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}
