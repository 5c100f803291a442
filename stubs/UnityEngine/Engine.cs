// A stand-in for the Unity engine (time, input, maths, assets, application): not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        internal static int frames;
        public static float time => (float)now;
        /// <summary>
        /// This stub returns a fixed PlayerLoop.frameTime on every frame, unlike Unity, where
        /// deltaTime is the measured time of the last frame.
        /// </summary>
        public static float deltaTime => PlayerLoop.frameTime;
        public static int frameCount => frames;

        internal static void advance()
        {
            frames++;
            now = frames * (double)PlayerLoop.frameTime;
        }

        internal static void reset() { now = 0; frames = 0; }
    }

    public enum KeyCode { None, Space, Mouse0 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool anyKeyDown => down.Count > 0;
        /// <summary>
        /// True only on the frame a key is pressed, the same as anyKeyDown, unlike Unity, where
        /// anyKey stays true while a key is held.
        /// </summary>
        public static bool anyKey => down.Count > 0;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        // a key is down on the frame it is pressed and released after it
        internal static void press(KeyCode key) => down.Add(key);
        internal static void endFrame() => down.Clear();
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0f, 0f);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.0}, {y:0.0})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f, 1f);
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
    }

    public static class Random
    {
        public static System.Random generator = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
        /// <summary>
        /// Never returns max, since NextDouble is below 1, unlike Unity's float Range, which can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static bool quiet;
        public static void Log(object message) { if (!quiet) Console.WriteLine(message); }
    }

    public static class Screen
    {
        public static int width = 800, height = 600;
        public static bool fullScreen;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public class Texture2D : Object { }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static Texture2D current;
        /// <summary>
        /// Only stores the texture; hotspot and mode are ignored, unlike Unity, which changes the
        /// cursor shown.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) => current = texture;
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("HOYEON_DATA_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Hoyeon");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit() => PlayerLoop.quit = true;
    }

    public static class Resources
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true };

        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file)) return null;
            T asset = JsonSerializer.Deserialize<T>(File.ReadAllText(file), options);
            asset.name = Path.GetFileName(path);
            return asset;
        }
    }
}
