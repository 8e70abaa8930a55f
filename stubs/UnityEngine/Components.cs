// Stand-in for Unity's built-in components and assets: camera, physics ray, collider, renderer,
// light, animation, animator, audio, canvas group, sprites and clips. What the player would see
// or hear is printed: an animation's new state and each sound played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Animation : Component
    {
        string last;

        public void Play(string animation) { Show(this, ref last, animation); }

        // Prints the object's new state when it differs from the last one it played.
        internal static void Show(Component player, ref string last, string state)
        {
            if (state != last) Console.WriteLine(player.name + ": " + state);
            last = state;
        }
    }

    public class Animator : Component
    {
        string last;

        public void Play(string stateName) { Animation.Show(this, ref last, stateName); }

        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (!AudioListener.pause) Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Camera : Component
    {
        public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = transform.position + new Vector3(position.x / 100, position.y / 100, 0), direction = new Vector3(0, 0, -1) };
        }
    }

    public static class Physics
    {
        // The nearest box ahead along -z whose x-y extent holds the ray.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (var c in Engine.Colliders())
            {
                var p = c.transform.position;
                float distance = ray.origin.z - (p.z + c.size.z / 2);
                if (Math.Abs(ray.origin.x - p.x) < c.size.x / 2 && Math.Abs(ray.origin.y - p.y) < c.size.y / 2
                    && ray.origin.z > p.z - c.size.z / 2 && Math.Max(0, distance) < nearest)
                {
                    nearest = Math.Max(0, distance);
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    public class HideInInspectorAttribute : Attribute { }
}
