/*
 * Runs the game from its start scene for each test class instance and lets tests drive it with the
 * game's own text commands. The constructor sends every engine output line into ml_lines, clears
 * recorded errors and starts the player. f_Do then feeds commands, while f_Obj, f_Field and
 * f_Canvas read state back through the static singletons. Parallel runs are switched off because
 * every test shares that static state.
 */
using System.Collections.Generic;
using System.Reflection;
using com.plugin.draw.mylibrary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scene and player loop with the example's own commands.
public abstract class C_Play
{
    protected readonly List<string> ml_lines = new List<string>();

    protected C_Play()
    {
        EngineHost.m_output = ml_lines.Add;
        EngineHost.ml_errors.Clear();
        C_Player.f_Start();
    }

    protected void f_Do(params string[] _commands)
    {
        foreach (string _c in _commands)
        {
            C_Player.f_Command(_c);
        }
        // Errors are checked once after the whole batch, so a failure here names the batch, not
        // the command that caused it.
        Assert.Empty(EngineHost.ml_errors);
    }

    protected static GameObject f_Obj(string _name)
    {
        return C_Player.f_Find(_name, false);
    }

    protected static T f_Field<T>(object _target, string _name)
    {
        return (T)_target.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(_target);
    }

    protected static TextureCanvasY f_Canvas()
    {
        object _plugin = f_Field<object>(C_Draw.mc_this, "drawPlagin");
        // Reaches the canvas through three fields in turn: C_Draw's drawPlagin, its
        // _androidJavaObject, and that object's m_object.
        return f_Field<TextureCanvasY>(f_Field<AndroidJavaObject>(_plugin, "_androidJavaObject"), "m_object");
    }

    protected static string f_LastDraw()
    {
        List<string> _draw = f_Canvas().ml_draw;
        // Throws when nothing has been drawn yet, since the index would be -1.
        return _draw[_draw.Count - 1];
    }

    protected int f_Count(string _start)
    {
        // Counts output lines by prefix, for example every "ad interstitial shown" line.
        return ml_lines.FindAll(_l => _l.StartsWith(_start)).Count;
    }

    // Play, then pick a finger and wait until its paint step takes taps.
    protected void f_ChooseFinger(int _id)
    {
        f_Do("tap Play", "wait 4", "tap Finger_" + _id, "wait 4");
    }

    protected void f_Next()
    {
        f_Do("tap Next", "wait 3");
    }
}
