// Stands in for the Unity engine, which is not on these machines: time, input, the application, the
// console, cameras, assets and the immediate-mode GUI. Fields marked host are set by whoever plays the engine's part.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime; // host: advanced each frame
    }

    public enum KeyCode { A, H, M, R, S }

    public static class Input
    {
        // host: the keys held down, and those pressed on this frame
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static int loadedLevel = -1; // the level last asked for: there are no scenes to load
        public static void Quit() => isPlaying = false;
        public static void LoadLevel(int index) => loadedLevel = index;
        public static void LoadLevelAsync(int index) => loadedLevel = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public Color backgroundColor;

        public static Camera main =>
            GameObject.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class Sprite : Object { }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Takes the size from a PNG's header: the signature, then IHDR's width and height at bytes 16 and 20.
        public bool LoadImage(byte[] data)
        {
            if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            return true;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class TextAsset : Object
    {
        public byte[] bytes;
    }

    public static class Resources
    {
        // Reads Resources/<path>.bytes shipped beside the program.
        public static Object Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".bytes");
            return File.Exists(file) ? new TextAsset { name = path, bytes = File.ReadAllBytes(file) } : null;
        }
    }

    public static class GUI
    {
        public static string clicked; // host: the label of the button clicked on this OnGUI pass
        public static Color contentColor;

        public static void Box(Rect position, string text) { } // nothing is drawn: there is no renderer
        public static bool Button(Rect position, string text) => text == clicked;
    }
}
