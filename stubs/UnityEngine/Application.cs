// A stand-in for the Unity engine: the application, its levels and the phone's spinner.
using System;

namespace UnityEngine
{
    public static class Application
    {
        /// Where the application tells what it does: an address opened, a level loaded, a quit.
        public static Action<string> report = Console.WriteLine;
        /// The level loaded in place of the menu's scene; null while the menu runs.
        public static string loadedLevelName;
        public static bool quitting;

        public static void OpenURL(string url) => report("url: " + url);

        public static void Quit()
        {
            quitting = true;
            Time.Forget();
            report("quit");
        }

        /// The level replaces the menu's scene: its objects and their pending invokes are gone.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Time.Forget();
            report("level: " + name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            var operation = new AsyncOperation { start = Time.time };
            // Here every level loads after one second of game time; in Unity the load time depends
            // on the level.
            Time.After(AsyncOperation.span, () => LoadLevel(name));
            return operation;
        }
    }

    public class AsyncOperation
    {
        /// The game time that a level takes to load.
        internal const float span = 1;
        internal float start;

        public float progress => Math.Min(1, (Time.time - start) / span);
    }

    public enum AndroidActivityIndicatorStyle { Large }

    /// The phone's spinner, which this console has not.
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

        public static void StartActivityIndicator() { }
    }
}
