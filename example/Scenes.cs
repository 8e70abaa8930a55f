// The host's part of the scenes: what Unity's scene files would hold, built in code. Every
// reference field that a script uses and does not set itself gets an object named after it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using admofisdk.hwagame.com;

public static class Scenes
{
    /// <summary>
    /// Holds the objects to inject into the scene being built, keyed by field name and exact field
    /// type; each scene build starts a new map.
    /// </summary>
    static Dictionary<KeyValuePair<string, Type>, object> named;
    /// <summary>
    /// Holds the objects Fill makes for component fields; Build adds them to the scene after the
    /// roots.
    /// </summary>
    static List<GameObject> created;

    public static void Register()
    {
        Engine.RegisterScene(0, "splash", Splash);
        Engine.RegisterScene(1, "level1", Level1);
    }

    /// <summary>
    /// Components are added by reflection in the order given, after the Transform every GameObject
    /// starts with; the object is not yet in the scene, so no Awake runs here.
    /// </summary>
    static GameObject Make(string name, string tag, params Type[] components)
    {
        var go = new GameObject(name) { tag = tag };
        foreach (var type in components)
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        return go;
    }

    /// <summary>
    /// The parent is set first, so the position given is taken relative to it.
    /// </summary>
    static GameObject Child(GameObject parent, GameObject child, float x, float y, float z)
    {
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(x, y, z);
        return child;
    }

    /// <summary>
    /// Registers value under name and T, the static type at the call, and returns it so calls can
    /// nest, as with blast and blast1, which then share one object.
    /// </summary>
    static T Name<T>(string name, T value)
    {
        named[new KeyValuePair<string, Type>(name, typeof(T))] = value;
        return value;
    }

    /// <summary>
    /// The object needs a Collider, whose box size this sets.
    /// </summary>
    static GameObject Box(GameObject go, float x, float y, float z)
    {
        go.GetComponent<Collider>().size = new Vector3(x, y, z);
        return go;
    }

    static void Splash()
    {
        named = new Dictionary<KeyValuePair<string, Type>, object>();
        // showTime is set before wiring; Wire fills only null reference fields, so this value
        // stays.
        var never = Make("never", "never", typeof(NeverDestroy));
        never.GetComponent<NeverDestroy>().showTime = 300;
        Build(never, Make("ads", "Untagged", typeof(AdmofiAndroidManager), typeof(AdmofiUIManager)),
            Make("splash", "Untagged", typeof(splashScript), typeof(Advertisement)));
    }

    static void Level1()
    {
        named = new Dictionary<KeyValuePair<string, Type>, object>();
        // Tagged cuba, the tag Show looks for.
        var cube = Name("cuba", Make("cube", "cuba", typeof(cubamove), typeof(AnimationContoller), typeof(Collider), typeof(AudioSource)));
        Name("cubaAudio", cube.GetComponent<AudioSource>());
        // The camera follows this child, which is set directly so Wire leaves it alone.
        var cubeBody = Child(cube, Make("cuba", "Untagged", typeof(Animation), typeof(Renderer)), 0, 0, 0);
        Child(cube, Box(Make("creater", "Untagged", typeof(CreaterScript), typeof(Collider)), 1, 1, 30), 6, 6, 0);

        var camera = Make("Main Camera", "MainCamera", typeof(Camera), typeof(CameraFollow), typeof(Animation), typeof(AudioSource));
        camera.transform.position = new Vector3(-12, -12, 0);
        camera.GetComponent<CameraFollow>().cuba = cubeBody;
        Name("camAudio", camera.GetComponent<AudioSource>());
        Name("camAnim", Name("camanim", camera.GetComponent<Animation>()));
        // A ray from the screen centre starts at camera + (4, 3, 0), inside the 8 by 6 box and 0.9
        // ahead of it along -z, so a tap hits the tapper unless a nearer box covers that point.
        Child(camera, Box(Make("tapper", "Tapper", typeof(Collider)), 8, 6, 0.2f), Program.Centre.x / 100, Program.Centre.y / 100, -1);
        Child(camera, Box(Make("destroyer", "Untagged", typeof(DestroyerLadderScript), typeof(Collider)), 1, 40, 60), -1, 0, 0);

        // Program's click command finds both MenuController and PowerButton on this one object.
        var manager = Make("GameManager", "GameManager", typeof(GameManager), typeof(MenuController), typeof(PowerButton), typeof(Advertisement), typeof(LevelGeneration));
        var light = Make("directional", "Untagged", typeof(Light));
        Name("directional", light.GetComponent<Light>());

        // Ladders, like the effects, enemies and coin below, are named but not passed to Build, so
        // they never enter the scene themselves and only fill fields of the same name.
        foreach (var ladder in new[] { "Ladder:GreenCreate", "Ladder1:SkyCreate", "Ladder2:YellowCreate" })
        {
            var parts = ladder.Split(':');
            var root = Name(parts[0], Box(Make(parts[0], "ladder", typeof(Collider)), 1, 0.5f, 21));
            Child(root, Make("marker", parts[1], typeof(Collider)), 0, 0, 0);
        }
        Name("blast1", Name("blast", Make("blast", "Untagged", typeof(Destroyafter2sec))));
        foreach (var effect in new[] { "chamak", "flash", "CubaBangflash" })
            Name(effect, Make(effect, "Untagged", typeof(Destroyafter2sec)));
        Name("coins", Box(Make("coin", "coins", typeof(Coins), typeof(Collider)), 0.5f, 0.5f, 0.5f));
        foreach (var name in new[] { "Enemy1", "Enemy1_1" })
        {
            var enemy = Name(name, Box(Make(name, "enemy1", typeof(Enem1Move), typeof(Enem1die), typeof(AudioSource), typeof(Collider)), 0.8f, 1.6f, 0.8f));
            Child(Child(enemy, Make("enemy1", "Untagged", typeof(Animation)), 0, 0, 0), Make("eye", "Untagged", typeof(Enemy1EyeSCript)), 0, 0.5f, 0);
        }
        foreach (var name in new[] { "Enemy2", "Enemy3", "Enemy4" })
            Name(name, Box(Make(name, "enemy", typeof(Enemy2die), typeof(AudioSource), typeof(Collider)), 0.8f, 2, 0.8f));
        Name("Enemy5", Box(Make("Enemy5", "enemy5", typeof(Enemy5Die), typeof(Collider)), 0.8f, 0.8f, 0.8f));
        Name("armor", Box(Make("armor", "Untagged", typeof(ArmorScript), typeof(Collider)), 3, 3, 3));
        var warrior = Name("Warrior", Box(Make("Warrior", "Untagged", typeof(Warrior), typeof(Collider)), 0.8f, 2, 0.8f));
        Child(warrior, Make("body", "Untagged", typeof(Animation)), 0, 0, 0);
        var bang = Name("BigBang", Make("BigBang", "Untagged"));
        // parentu points at the empty BigBang root and is set here, so Wire keeps it.
        Child(bang, Box(Make("bang", "Untagged", typeof(BigBang), typeof(Collider)), 10, 10, 21), 0, 0, 0).GetComponent<BigBang>().parentu = bang;
        Name("bomb", Box(Make("bomb", "Untagged", typeof(bomb), typeof(Collider)), 1, 3, 1));
        Name("topSCore", Make("topscore", "topscore"));

        // Only these five roots, their children and the objects Fill makes enter the scene.
        Build(cube, camera, manager, Make("fader", "Untagged", typeof(FadderSCipt)), light);
    }

    // Wires the scene's and the prefabs' fields, then puts the scene's objects in the scene.
    static void Build(params GameObject[] roots)
    {
        created = new List<GameObject>();
        // Takes a copy of the named values, because Fill adds entries while wiring; entries added
        // later are not walked here.
        var prefabs = new List<object>(named.Values);
        // Roots are wired before the named originals, so an object Fill creates for a root's field
        // is the same one that an original's field of that name and type receives.
        foreach (var root in roots) Wire(root, roots);
        foreach (var prefab in prefabs) if (prefab is GameObject go) Wire(go, roots);
        // Objects enter the scene only after wiring, so Awake already sees every filled field.
        foreach (var root in roots) Engine.Add(root);
        foreach (var go in created) Engine.Add(go);
    }

    static IEnumerable<Component> Components(GameObject go)
    {
        // Depth first: an object's own components, then each child's subtree.
        foreach (var component in go.components) yield return component;
        foreach (var child in go.transform.children)
            foreach (var component in Components(child.gameObject)) yield return component;
    }

    /// <summary>
    /// Fills only public instance fields of MonoBehaviours that hold null; value-type fields are
    /// never null, and fields set earlier in the build are kept.
    /// </summary>
    static void Wire(GameObject go, GameObject[] roots)
    {
        foreach (var behaviour in Components(go))
            if (behaviour is MonoBehaviour)
                foreach (var field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (field.GetValue(behaviour) == null)
                        field.SetValue(behaviour, Fill(field.Name, field.FieldType, roots));
    }

    /// <summary>
    /// Lookup order: a named entry; for a behaviour type, the first match among objects already in
    /// the scene and then the roots, or null, with nothing cached; null for an unnamed GameObject
    /// or Transform; otherwise a new object, which is cached under the field.
    /// </summary>
    static object Fill(string name, Type type, GameObject[] roots)
    {
        var key = new KeyValuePair<string, Type>(name, type);
        if (named.TryGetValue(key, out var value)) return value;
        if (typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            foreach (var go in Engine.Objects.Concat(roots))
                foreach (var component in Components(go))
                    if (type.IsInstanceOfType(component)) return component;
            return null;
        }
        if (type == typeof(GameObject) || type == typeof(Transform)) return null;
        if (typeof(Component).IsAssignableFrom(type))
        {
            // A component type gets its own Untagged object named after the field, so an
            // AudioSource field sfx makes an object sfx.
            var go = Make(name, "Untagged", type);
            created.Add(go);
            // Index 1 is the new component, because index 0 is always the Transform.
            value = go.components[1];
        }
        else value = Activator.CreateInstance(type);
        // Naming objects after the field makes output readable: an AudioClip field jump plays as
        // sound: jump.
        if (value is UnityEngine.Object obj) obj.name = name;
        // Cached, so every behaviour with a field of this name and type shares one object.
        named[key] = value;
        return value;
    }
}
