// Stand-in for the Unity engine: time, input, logging, small maths, JSON and attributes, with only
// the members that the game's scripts call. Input.Hold and Input.Release are stand-in only: the
// host part presses keys with them.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return 1f / 60f; }
        }

        public static float time
        {
            get { return Host.frame * deltaTime; }
        }
    }

    public enum KeyCode
    {
        A, B, D, L, S, W, Z, Space, UpArrow, DownArrow, RightArrow, LeftArrow
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static void Hold(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
            down.Remove(key);
        }

        internal static void EndFrame()
        {
            down.Clear();
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        /// <summary>
        /// True only in the first frame of a press.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        /// <summary>
        /// "Horizontal" from the arrows and A/D, "Vertical" from the arrows and W/S, unsmoothed.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            if (axisName == "Horizontal")
            {
                return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
            }
            return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
        }

        static float Axis(KeyCode arrow, KeyCode letter)
        {
            return GetKey(arrow) || GetKey(letter) ? 1f : 0f;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            System.Console.Error.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            System.Console.Error.WriteLine("error: " + message);
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return value < 0f ? 0f : value > 1f ? 1f : value;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    /// <summary>
    /// Hands on to Newtonsoft.Json; the score classes keep their data in public fields.
    /// </summary>
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}
