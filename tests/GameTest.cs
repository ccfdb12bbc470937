using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the job tests: each test starts as a fresh start of the program would, with empty
/// PlayerPrefs, the engine emptied and the game's static state back to its initial values, then
/// loads scenes through SceneManager with the host's builders.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        HostTools.Register();
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        ResetStatics(typeof(GameGlobalInit).Assembly);
        Engine.RunInitializeOnLoadMethods(typeof(GameGlobalInit).Assembly);
    }

    public virtual void Dispose()
    {
        Engine.Reset();
    }

    /// <summary>Static fields back to their defaults, then the static initialisers run again.</summary>
    static void ResetStatics(Assembly assembly)
    {
        foreach (Type t in assembly.GetTypes())
        {
            if (t.IsGenericTypeDefinition) continue;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.IsLiteral) continue;
                try { f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null); } catch (FieldAccessException) { }
            }
            if (t.TypeInitializer == null) continue;
            // ConstructorInfo.Invoke does not run a type initializer again on .NET; a call from IL does.
            var rerun = new System.Reflection.Emit.DynamicMethod("cctor", null, Type.EmptyTypes, t.Module, true);
            var il = rerun.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Call, t.TypeInitializer);
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            ((Action)rerun.CreateDelegate(typeof(Action)))();
        }
    }

    protected static void Load(string scene, int frames = 2)
    {
        SceneManager.LoadScene(scene);
        Engine.Step(frames);
    }

    protected static string ActiveScene { get { return SceneManager.GetActiveScene().name; } }

    protected static void Seconds(float s) { Engine.Step((int)Math.Round(s / 0.02f)); }

    protected static void Click(string path) { Assert.True(HostTools.Click(path), "no active button at " + path); }

    protected static GameObject Find(string path) { return HostTools.Find(path); }

    protected static string Text(string path) { return Find(path).GetComponent<UnityEngine.UI.Text>().text; }

    /// <summary>How many objects of that name are alive.</summary>
    protected static int Count(string name) { return UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == name); }

    /// <summary>A field of a script's object, private ones too.</summary>
    static FieldInfo Field(object o, string field)
    {
        return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }

    protected static object F(object o, string field) { return Field(o, field).GetValue(o); }

    protected static void SetF(object o, string field, object value) { Field(o, field).SetValue(o, value); }

    /// <summary>Runs the action as on a device whose locale is culture.</summary>
    protected static void InCulture(string culture, Action act)
    {
        CultureInfo was = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        try { act(); }
        finally { CultureInfo.CurrentCulture = was; }
    }

    /// <summary>What the scripts log while the action runs.</summary>
    protected static string Log(Action act)
    {
        TextWriter was = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { act(); }
        finally { Console.SetOut(was); }
        return log.ToString();
    }

    /// <summary>The largest value seen while the given number of frames run.</summary>
    protected static float Most(Func<float> value, int frames)
    {
        float most = value();
        for (int i = 0; i < frames; i++)
        {
            Engine.Step(1);
            most = Math.Max(most, value());
        }
        return most;
    }

    /// <summary>Runs frames until the condition holds; false when it still does not after the given seconds of frames.</summary>
    protected static bool Until(Func<bool> done, float seconds = 30f)
    {
        for (int i = 0; i < seconds / 0.02f; i++)
        {
            if (done()) return true;
            Engine.Step(1);
        }
        return done();
    }
}
