// Stand-in for Unity's Application, PlayerPrefs (in memory for the process), Debug and the Android
// bridge, which reaches the class of the given Java name among the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static int loadedLevel;
        public static void LoadLevel(int index) { Engine.Load(index); }
        public static void LoadLevel(string name) { Engine.Load(name); }
        /// <summary>
        /// Only sets a flag that ends the host's frame loop, where Unity closes the player.
        /// </summary>
        public static void Quit() { Engine.quit = true; }
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory for this process only, unlike Unity's PlayerPrefs, which are saved on the
        /// device between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return ints.TryGetValue(key, out var value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class AndroidJavaObject : IDisposable
    {
        protected readonly Type type;
        readonly object instance;

        internal AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public void Call(string methodName, params object[] args)
        {
            type.GetMethod(methodName).Invoke(instance, args);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null), null) { }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            var result = type.GetMethod(methodName).Invoke(null, args);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result.GetType(), result) : (T)result;
        }
    }
}
