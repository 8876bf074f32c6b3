// Stand-in for the Unity engine: logging, the application, player preferences, screen, input,
// random numbers, assets and the attributes scripts carry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public static partial class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void Log(object message, Object context)
        {
            Write(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogWarning(object message, Object context)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception);
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            // Every level goes to the console, and the callback always gets an empty stack trace,
            // where Unity passes the trace; the overloads drop their context argument, which Unity
            // uses to highlight that object in the editor.
            Application.CallLogCallback(text, type);
        }
    }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal const RuntimePlatform defaultPlatform = RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// Settable here and LinuxPlayer by default; in Unity this property is read-only and
        /// reports the platform that is actually running.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = defaultPlatform;

        /// <summary>
        /// Settable here; in Unity dataPath is read-only.
        /// </summary>
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Assets");

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        public static void Quit()
        {
            FrameDriver.Quit();
        }

        internal static void CallLogCallback(string text, LogType type)
        {
            var callback = logMessageReceived;
            if (callback != null)
            {
                callback(text, string.Empty, type);
            }
        }
    }

    /// <summary>
    /// Kept in memory for the run, as the host's player preferences.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string error) : base(error)
        {
        }
    }

    public static partial class Screen
    {
        private const int defaultWidth = 640;

        private const int defaultHeight = 1136;

        public static int width { get; private set; } = defaultWidth;

        public static int height { get; private set; } = defaultHeight;

        public static bool fullScreen { get; set; } = true;

        /// <summary>
        /// The new size shows in width and height at once here; Unity applies a resolution change
        /// only when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>
    /// The device's input: the host sets the axes (SetAxis), scripts read them.
    /// </summary>
    public static partial class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An axis that was never set gives 0 here, whereas Unity throws an ArgumentException for
        /// an axis not set up in the input settings.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void Reset()
        {
            axes.Clear();
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        /// <summary>
        /// NextDouble stays below 1, so the result is never max here; Unity's float Range can
        /// return both min and max.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public static float value
        {
            // Always below 1 here; Unity's value can also be 1.
            get { return (float)random.NextDouble(); }
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] data;

        public TextAsset() : this(string.Empty)
        {
        }

        public TextAsset(string text)
        {
            data = Encoding.UTF8.GetBytes(text);
        }

        public TextAsset(byte[] bytes)
        {
            data = bytes;
        }

        public string text
        {
            get { return new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd(); }
        }

        public byte[] bytes
        {
            get { return data; }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader with the given name, whereas Unity returns null for a shader
        /// it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Shader shader { get; set; }

        public Texture mainTexture { get; set; }

        public Color color { get; set; } = Color.white;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            color = source.color;
            name = source.name;
        }
    }

    public class Sprite : Object
    {
    }

    public class Mesh : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min;

        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public readonly string menuItem;

        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
