// Stand-in for Unity's player loop, the host's side of the engine: the scene, its frames,
// lifecycle calls by name, coroutines, trigger boxes and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
        static int pendingLevel = -1;
        internal static long frames;
        public static bool quit;

        public static void RegisterScene(int index, string name, Action build)
        {
            scenes[index] = new KeyValuePair<string, Action>(name, build);
        }

        internal static void Load(int index) { pendingLevel = index; }

        internal static void Load(string name)
        {
            foreach (var scene in scenes) if (scene.Value.Key == name) pendingLevel = scene.Key;
        }

        // Puts an object and its children in the scene; Awake runs on their behaviours.
        public static void Add(GameObject root)
        {
            var added = new List<GameObject>();
            Enter(root, added);
            foreach (var go in added)
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour behaviour) Call(behaviour, "Awake");
        }

        static void Enter(GameObject go, List<GameObject> added)
        {
            go.inScene = true;
            Objects.Add(go);
            added.Add(go);
            foreach (var child in go.transform.children) Enter(child.gameObject, added);
        }

        internal static void Destroy(GameObject go)
        {
            go.destroyed = true;
            foreach (var child in go.transform.children) Destroy(child.gameObject);
        }

        // Calls a method by name, as Unity calls lifecycle methods and SendMessage.
        internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            var m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || behaviour.gameObject.destroyed) return;
            try
            {
                m.Invoke(behaviour, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        // Runs a coroutine to its next yield; false once it has ended.
        internal static bool Step(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }

        public static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (var go in Objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour b && go.active && !go.destroyed) yield return b;
        }

        public static void Frame()
        {
            frames++;
            // Every frame lasts a fixed 0.02 seconds scaled by timeScale, so 50 frames make a game
            // second; Unity measures the real frame time.
            Time.deltaTime = 0.02f * Time.timeScale;
            foreach (var b in Behaviours())
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            if (Time.timeScale > 0)
            {
                foreach (var b in Behaviours()) if (b.started) Call(b, "FixedUpdate");
                Triggers();
            }
            foreach (var b in Behaviours()) if (b.started) Call(b, "Update");
            // A coroutine advances one step per frame whatever it yields; Unity would hold it for
            // a WaitForSeconds or a nested coroutine.
            foreach (var b in Behaviours())
                foreach (var routine in b.coroutines.ToArray())
                    if (!b.gameObject.destroyed && !Step(routine)) b.coroutines.Remove(routine);
            Objects.RemoveAll(o => o.destroyed);
            if (pendingLevel >= 0)
            {
                foreach (var o in Objects) if (!o.kept) o.destroyed = true;
                Objects.RemoveAll(o => o.destroyed);
                Application.loadedLevel = pendingLevel;
                pendingLevel = -1;
                scenes[Application.loadedLevel].Value();
            }
            Input.Clear();
        }

        // Each collider is a box of its size at its object's position.
        static bool Overlap(Collider a, Collider b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2 && Math.Abs(p.z - q.z) < (a.size.z + b.size.z) / 2;
        }

        internal static List<Collider> Colliders()
        {
            var list = new List<Collider>();
            foreach (var go in Objects)
                if (!go.destroyed && go.active && go.GetComponent<Collider>() is Collider c) list.Add(c);
            return list;
        }

        static void Triggers()
        {
            var colliders = Colliders();
            var now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i], colliders[j])) now.Add(new KeyValuePair<Collider, Collider>(colliders[i], colliders[j]));
            foreach (var pair in now)
                if (!touching.Contains(pair))
                {
                    // Only OnTriggerEnter is sent, to every behaviour of both objects, with no
                    // exit or stay message and no rigidbody needed, unlike Unity.
                    pair.Key.gameObject.SendMessage("OnTriggerEnter", pair.Value);
                    pair.Value.gameObject.SendMessage("OnTriggerEnter", pair.Key);
                }
            touching = now;
        }
    }
}
