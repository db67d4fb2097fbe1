// The host's part: loads scene 0 and runs the player loop on commands typed on standard input,
// one a line: wait, tap, drag, paint, call, look. The run ends at the end of input or on quit.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class C_Player
{
    /// <summary>
    /// The number of in-between frames for drag and paint. f_Lerp divides by it, so frame 5 reaches
    /// the target.
    /// </summary>
    const int mc_moveFrames = 5;

    public static void f_Start()
    {
        // Only C_Scene.f_Build is registered, as scene 0. One frame runs after loading.
        EngineHost.ml_scenes.Clear();
        EngineHost.ml_scenes.Add(C_Scene.f_Build);
        EngineHost.m_quit = false;
        EngineHost.LoadScene(0);
        EngineHost.Frame();
    }

    public static void Main()
    {
        f_Start();
        string _line;
        // The quit flag is checked before each read, so a command that quits ends the run without
        // reading further.
        while (!EngineHost.m_quit && (_line = Console.ReadLine()) != null)
        {
            f_Command(_line);
        }
    }

    static float f_Float(string _s)
    {
        // The invariant culture makes "0.5" parse the same under any locale. Bad text throws.
        return float.Parse(_s, CultureInfo.InvariantCulture);
    }

    // The newest object of that name; for taps only an active one whose collider is on.
    public static GameObject f_Find(string _name, bool _touch)
    {
        GameObject _found = null;
        foreach (GameObject _g in EngineHost.Objects)
        {
            // The loop does not stop at a match, so the last match in EngineHost.Objects wins.
            if (_g.name == _name && (!_touch || (_g.activeInHierarchy && f_Touchable(_g))))
            {
                _found = _g;
            }
        }
        if (_found == null)
        {
            EngineHost.f_Print("no " + _name + (_touch ? " under the finger" : " in the scene"));
        }
        return _found;
    }

    static bool f_Touchable(GameObject _g)
    {
        Collider _c = _g.GetComponent<Collider>();
        Collider2D _c2 = _g.GetComponent<Collider2D>();
        return (_c != null && _c.enabled) || (_c2 != null && _c2.enabled);
    }

    public static void f_Command(string _line)
    {
        // A null separator splits on white space, and runs of spaces give no empty words.
        // Arguments are read by position without a count check, so a short line throws.
        string[] _w = _line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (_w.Length == 0)
        {
            return;
        }
        GameObject _g;
        switch (_w[0])
        {
            case "wait":
                EngineHost.Run(f_Float(_w[1]));
                break;
            case "tap":
            case "drag":
                if ((_g = f_Find(_w[1], true)) != null)
                {
                    Vector3 _from = Camera.main.WorldToScreenPoint(_g.transform.position);
                    // The pointer is placed before OnMouseDown, so the scripts read the object's
                    // own screen point.
                    Input.mousePosition = _from;
                    EngineHost.SendMessage(_g, "OnMouseDown");
                    EngineHost.Frame();
                    // A tap is a drag that does not move.
                    for (int a = 1; _w[0] == "drag" && a <= mc_moveFrames; a++)
                    {
                        // a runs from 1 to 5, i.e. 1/5 to 5/5 of the way to the target.
                        Input.mousePosition = f_Lerp(_from, f_Float(_w[2]), f_Float(_w[3]), a);
                        EngineHost.SendMessage(_g, "OnMouseDrag");
                        EngineHost.Frame();
                    }
                    EngineHost.SendMessage(_g, "OnMouseUp");
                    EngineHost.Frame();
                }
                break;
            case "paint":
                // Paint coordinates are screen points and are used as given.
                Vector3 _start = new Vector3(f_Float(_w[1]), f_Float(_w[2]), 0f);
                EngineHost.SetPointer(_start, true);
                EngineHost.Frame();
                for (int a = 1; a <= mc_moveFrames; a++)
                {
                    EngineHost.SetPointer(f_Lerp(_start, f_Float(_w[3]), f_Float(_w[4]), a), true);
                    EngineHost.Frame();
                }
                EngineHost.SetPointer(Input.mousePosition, false);
                EngineHost.Frame();
                break;
            case "call":
                // No touch check here, so inactive or colliderless objects can be called.
                if ((_g = f_Find(_w[1], false)) != null)
                {
                    f_Call(_g, _w);
                    EngineHost.Frame();
                }
                break;
            case "look":
                foreach (GameObject _o in EngineHost.Objects)
                {
                    f_Look(_o);
                }
                break;
            default:
                EngineHost.f_Print("unknown command " + _w[0]);
                break;
        }
    }

    static Vector3 f_Lerp(Vector3 _from, float _x, float _y, int _frame)
    {
        // From (100, 200) toward (600, 200) at frame 1: t = 0.2, giving (200, 200). z is always 0.
        float _t = (float)_frame / mc_moveFrames;
        return new Vector3(_from.x + (_x - _from.x) * _t, _from.y + (_y - _from.y) * _t, 0f);
    }

    // What a UI Button's onClick does: the method on the component of the object that has it.
    static void f_Call(GameObject _g, string[] _w)
    {
        foreach (Component _c in _g.GetComponents<Component>())
        {
            // The first component with a public method of that name and a matching argument count
            // is used. Overloads of one name make GetMethod throw.
            MethodInfo _m = _c.GetType().GetMethod(_w[2], BindingFlags.Instance | BindingFlags.Public);
            if (_m == null || _m.GetParameters().Length != _w.Length - 3)
            {
                continue;
            }
            ParameterInfo[] _p = _m.GetParameters();
            object[] _args = new object[_p.Length];
            for (int a = 0; a < _p.Length; a++)
            {
                string _s = _w[a + 3];
                Type _t = _p[a].ParameterType;
                // A Transform argument is looked up by object name and is null if none is found.
                // bool uses bool.Parse, and everything else uses Convert with the invariant
                // culture.
                _args[a] = typeof(Transform).IsAssignableFrom(_t) ? f_Find(_s, false)?.transform
                    : _t == typeof(bool) ? bool.Parse(_s) : Convert.ChangeType(_s, _t, CultureInfo.InvariantCulture);
            }
            EngineHost.f_Guard(() => _m.Invoke(_c, _args));
            return;
        }
        EngineHost.f_Print("no " + _w[2] + " on " + _w[1]);
    }

    static void f_Look(GameObject _o)
    {
        // Only what lies on the screen: the camera's view, or the canvas laid out in screen pixels.
        Vector3 _p = _o.transform.position;
        // Canvas positions are offsets from the screen centre. On a 1080x1920 screen, y -760 lands
        // at 200, on screen.
        Vector3 _s = _o.transform is RectTransform ? new Vector3(_p.x + Screen.width / 2f, _p.y + Screen.height / 2f, 0f) : Camera.main.WorldToScreenPoint(_p);
        Vector3 _scale = _o.transform.lossyScale;
        if (!_o.activeInHierarchy || _scale.x == 0f || _scale.y == 0f || _s.x < 0f || _s.x > Screen.width || _s.y < 0f || _s.y > Screen.height)
        {
            return;
        }
        // The turn about z of the normalised rotation, in whole degrees above -180 and up to 180.
        Quaternion _q = _o.transform.rotation;
        // For a turn θ about z, z = sin(θ/2) and w = cos(θ/2), so 2·atan2 gives θ. For example, z
        // = w = 0.7071 gives 90.
        int _turn = (int)Math.Round(2.0 * Math.Atan2(_q.z, _q.w) * 180.0 / Math.PI);
        // 2·atan2 spans (-360, 360]. Since q and -q are the same turn, z = 0.7071 with w = -0.7071
        // gives 270, which wraps to -90.
        _turn = _turn > 180 ? _turn - 360 : _turn <= -180 ? _turn + 360 : _turn;
        string _place = " at " + _p + string.Format(CultureInfo.InvariantCulture, " scale ({0:F2}, {1:F2}) turn {2}", _scale.x, _scale.y, _turn);
        SpriteRenderer _r = _o.GetComponent<SpriteRenderer>();
        Image _i = _o.GetComponent<Image>();
        // A sprite renderer is checked first, then an image's override sprite or its sprite.
        // Objects with neither print nothing.
        if (_r != null && _r.enabled)
        {
            EngineHost.f_Print(_o.name + " sprite " + _r.sprite?.name + " colour " + _r.color + _place);
        }
        else if (_i != null && _i.enabled)
        {
            EngineHost.f_Print(_o.name + " sprite " + (_i.overrideSprite ?? _i.sprite)?.name + " colour " + _i.color + _place);
        }
    }
}
