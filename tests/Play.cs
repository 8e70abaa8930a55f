/*
 * Base of the test classes: each helper sends text commands to Program and returns all console
 * output written meanwhile, and the lookups find scene objects by tag or name. Console and the
 * engine are shared by the whole process, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example from its start, as a player would, and reads what it printed.
public abstract class Play
{
    protected static string Start(params string[] commands)
    {
        return Run(Program.Start, commands);
    }

    // A fresh start that waits out the splash, so level1 is loaded.
    protected static string Level1(params string[] commands)
    {
        return Run(() => { Program.Start(); Program.Run("wait 9"); Program.Show(); }, commands);
    }

    protected static string Run(params string[] commands)
    {
        return Run(() => { }, commands);
    }

    /// <summary>
    /// first runs before the commands under the same capture, and each command is followed by
    /// Program.Show; the finally restores the console even if a command or an assertion throws.
    /// </summary>
    protected static string Run(Action first, params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            first();
            foreach (var command in commands)
            {
                Program.Run(command);
                Program.Show();
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static GameObject Cube { get { return GameObject.FindGameObjectWithTag("cuba"); } }

    protected static GameObject Camera { get { return GameObject.FindGameObjectWithTag("MainCamera"); } }

    protected static CreaterScript Creater { get { return Cube.GetComponentInChildren<CreaterScript>(); } }

    /// <summary>
    /// Components that belong to the whole scene are looked up on the object tagged GameManager.
    /// </summary>
    protected static T Scene<T>() where T : class { return GameObject.FindGameObjectWithTag("GameManager").GetComponent<T>(); }

    protected static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

    protected static int Count(string tag) { return Engine.Objects.FindAll(o => o.tag == tag).Count; }

    protected static GameObject Spawn(GameObject prefab, float x, float y, float z)
    {
        return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, z), Quaternion.identity);
    }
}
