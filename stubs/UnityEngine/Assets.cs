// Stand-in for the Unity engine (not Unity itself): values, resources, sound, input, the phone and
// the UI, with only the members that src/, example/ and tests/ call.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Named after its resource path, so a screen can tell which picture is shown.
    public class Texture2D : Object
    {
        public int width;
        public int height;
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        // Reads Resources/<path>.png or .wav beside the program; null where there is none.
        public static Object Load(string path, Type systemTypeInstance)
        {
            bool sound = systemTypeInstance == typeof(AudioClip);
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + (sound ? ".wav" : ".png"));
            if (!File.Exists(file))
            {
                return null;
            }
            if (sound)
            {
                return new AudioClip { name = path };
            }
            byte[] png = File.ReadAllBytes(file);
            return new Texture2D { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
        }
    }

    public enum AudioRolloffMode { Linear }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float minDistance;
        public float maxDistance;
        public AudioRolloffMode rolloffMode;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("(sound: " + clip.name + ")");
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("(the phone vibrates)");
        }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        // Set by Quit: the host stops the player.
        public static bool ended;

        // The game's target.
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void Quit()
        {
            ended = true;
        }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // Set by the host; down for the next frame only.
        public static KeyCode pressed;

        public static bool GetKeyDown(KeyCode key) => key == pressed;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;

        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Component
    {
        public string text = string.Empty;
    }

    public class Button : Component
    {
        public Action onClick;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
