// Stand-in for Unity's player services (Input, Screen, Time, Application, PlayerPrefs, Resources):
// the host sets the input and the screen, PlayerPrefs keeps its values in memory, and Resources reads
// the text files that the build copies beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<int> held = new HashSet<int>();
        static readonly HashSet<int> pressed = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// The pointer in screen pixels from the bottom left; the host moves it.
        /// </summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButton(int button)
        {
            return held.Contains(button);
        }

        /// <summary>
        /// True only in the first frame after the press.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return pressed.Contains(button);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }

        /// <summary>
        /// For the host: presses or releases a mouse button.
        /// </summary>
        public static void SetMouseButton(int button, bool isHeld)
        {
            if (!isHeld)
            {
                held.Remove(button);
            }
            else if (held.Add(button))
            {
                pressed.Add(button);
            }
        }

        /// <summary>
        /// For the host: sets what GetAxis gives for that axis.
        /// </summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }
    }


    public static class Screen
    {
        public static int width { get; set; } = 1024;

        public static int height { get; set; } = 768;

        public static bool fullScreen { get; set; }
    }


    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }


    public static class Application
    {
        public static event Action quitting;

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }


    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }


    public static class Resources
    {
        /// <summary>
        /// Gives the TextAsset of Resources/&lt;path&gt;.txt beside the program, or null when there is
        /// none.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } as T : null;
        }
    }


    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }
}
