// Stand-in for the rest of the Unity engine that the scripts call (UnityEngine): time, input, log,
// maths, camera, light, animation, audio, PlayerPrefs and Application. No renderer, no device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The engine loop's game time.</summary>
        public static float time
        {
            get { return (float)Engine.now; }
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>The host presses a key; GetKeyDown is true during the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        /// <summary>
        /// Unity's GetKeyDown is true only in the frame the key went down. This stub stays true for
        /// any key added by PressKey while it is in the set.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            // System.Random.Next throws when min is greater than max; Unity's Random.Range does
            // not throw there.
            return random.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static readonly Color white = new Color(1, 1, 1, 1);
        public static readonly Color red = new Color(1, 0, 0, 1);

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static bool operator ==(Color x, Color y)
        {
            // Exact comparison here; Unity's Color == compares approximately.
            return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        }

        public static bool operator !=(Color x, Color y)
        {
            return !(x == y);
        }

        public override bool Equals(object o)
        {
            return o is Color && this == (Color)o;
        }

        public override int GetHashCode()
        {
            return (r, g, b, a).GetHashCode();
        }
    }

    public class Camera : Component
    {
        public float fov;

        /// <summary>The camera on the active object tagged MainCamera.</summary>
        public static Camera mainCamera
        {
            get
            {
                GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
                return cameras.Length == 0 ? null : cameras[0].GetComponent<Camera>();
            }
        }
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class Material : Object
    {
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return Get(key, defaultValue);
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, defaultValue);
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Empty here; Unity's Save writes the values to disk.
        /// </summary>
        public static void Save()
        {
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        Android
    }

    public static class Application
    {
        /// <summary>Android, as on the device this game ships for.</summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        /// <summary>Set by Quit; the host stops then.</summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public enum WrapMode
    {
        Default,
        Once,
        Loop
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
    }

    /// <summary>Each clip lasts one second of game time; a clip in WrapMode.Once stops at its end.</summary>
    public class Animation : Component
    {
        public WrapMode wrapMode;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string clip;
        double startTime;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name))
                {
                    states[name] = new AnimationState();
                }
                return states[name];
            }
        }

        public bool isPlaying
        {
            get
            {
                WrapMode mode = clip == null || this[clip].wrapMode == WrapMode.Default ? wrapMode : this[clip].wrapMode;
                return clip != null && (mode != WrapMode.Once || Engine.now - startTime < 1);
            }
        }

        public void Stop()
        {
            clip = null;
        }

        public void CrossFade(string name)
        {
            if (name != clip || !isPlaying)
            {
                clip = name;
                startTime = Engine.now;
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>There is no sound here: playing a clip prints its name.</summary>
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("sound: " + clip.name);
        }
    }
}
