// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, MonoBehaviour,
// Transform): objects in a scene, their components and hierarchy, copies and destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here; Unity also accepts a component.
            return Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);
        }

        // Copies the whole hierarchy; references into it point at the copy, others stay.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            var copy = Copy((GameObject)original, map);
            foreach (var pair in map)
            {
                if (!(pair.Key is Component) || pair.Key is Transform) continue;
                for (var type = pair.Key.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(pair.Key);
                        // A list or array held in a field is shared by the original and the copy
                        // here, where Unity gives the copy its own.
                        field.SetValue(pair.Value, value != null && map.TryGetValue(value, out var inCopy) ? inCopy : value);
                    }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Add(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            foreach (var component in original.components)
                if (component != original.transform)
                    map[component] = copy.Add((Component)Activator.CreateInstance(component.GetType()));
            foreach (var child in original.transform.children)
                Copy(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed here; Unity also takes a component and removes
            // just that component.
            Engine.Destroy((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public readonly List<Component> components = new List<Component>();
        internal bool inScene, destroyed, kept, active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = Add(new Transform());
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// SetActive affects only this object; its children stay active and keep running, while in
        /// Unity an inactive parent stops its children.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new() { return Add(new T()); }

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            if (inScene && component is MonoBehaviour behaviour) Engine.Call(behaviour, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public T GetComponentInParent<T>() where T : class
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found) return found;
            return null;
        }

        public T GetComponentInChildren<T>() where T : class
        {
            if (GetComponent<T>() is T found) return found;
            foreach (var child in transform.children)
                if (child.gameObject.GetComponentInChildren<T>() is T inChild) return inChild;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.Find(o => !o.destroyed && o.tag == tag);
        }

        public static GameObject Find(string name)
        {
            // Both finds here also return inactive objects, which Unity's skip.
            return Engine.Objects.Find(o => !o.destroyed && o.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour behaviour) Engine.Call(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (Engine.Step(routine)) coroutines.Add(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        public readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        // Children move with their parent; setting the parent keeps localPosition.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // A child's position ignores its parents' rotation and scale, which Unity applies.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform FindChild(string name)
        {
            return children.Find(c => c.name == name);
        }

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            rotation = Quaternion.Euler(-(float)(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }
}
