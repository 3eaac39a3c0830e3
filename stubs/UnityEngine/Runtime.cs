// Stand-in for the Unity engine: saved values, input, time, the application and the console.
// Scene loads, quitting and opened links are only reported: there is no player around the scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        /// <summary>Every saved key and value, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, object>> all => values;

        // As in Unity, a key saved as another type reads as the default.
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void Save()
        {
        }

        public static void DeleteAll() => values.Clear();
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }

        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        /// <summary>The touches of the current frame, as the host feeds them.</summary>
        public static Touch[] touches { get; set; } = new Touch[0];

        /// <summary>The keys down in the current frame, as the host feeds them.</summary>
        public static List<string> keys { get; } = new List<string>();

        public static int touchCount => touches.Length;

        // Past touchCount this throws, as Unity does.
        public static Touch GetTouch(int index) => touches[index];

        public static bool GetKey(string name) => keys.Contains(name);

        public static bool GetKeyDown(string name) => keys.Contains(name);
    }

    public static class Time
    {
        public static int frameCount { get; set; }

        public static float time { get; set; }

        public static float deltaTime { get; set; }
    }

    public static class Screen
    {
        public static int width => 1920;

        public static int height => 1080;
    }

    public enum EventType
    {
        Repaint
    }

    /// <summary>The GUI event of the current OnGUI call: the host makes one pass a frame, the repaint.</summary>
    public class Event
    {
        public static Event current { get; } = new Event();

        public EventType type => EventType.Repaint;
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; set; }

        public static string loadedLevelName { get; private set; } = "";

        public static event Action quitting;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine($"Scene {name} loaded");
        }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = "level " + index;
            Console.WriteLine($"Scene {index} loaded");
        }

        public static void Quit()
        {
            Console.WriteLine("Application quits");
            quitting?.Invoke();
        }

        public static void OpenURL(string url) => Console.WriteLine($"Opens {url}");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public sealed class WaitForSeconds
    {
        public WaitForSeconds(float seconds) => this.seconds = seconds;

        /// <summary>How long the coroutine waits, for the host that resumes it.</summary>
        public float seconds { get; }
    }
}
