// A plain stand-in for the Unity engine: only what the game's scripts and the example call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 d) => position = new Vector3(position.x + d.x, position.y + d.y, position.z + d.z);
    }

    public class MonoBehaviour
    {
        public Transform transform = new Transform();

        public void SendMessage(string name, object value = null)
        {
            // A name with no such method throws here, while Unity only logs an error.
            var method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method.Invoke(this, value == null ? null : new[] { value });
        }
    }

    public class Collider
    {
        public string tag;
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Collision2D
    {
    }

    public enum KeyCode
    {
        Space,
        Escape
    }

    public static class Input
    {
        public static HashSet<string> held_keys = new();

        public static bool GetKey(string name) => held_keys.Contains(name);

        /// <summary>
        /// True on every step the key is held, unlike Unity, which gives true only in the frame the
        /// key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => held_keys.Contains(key.ToString().ToLower());
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded_scene = "menu";

        public static void LoadScene(string name) => loaded_scene = name;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
