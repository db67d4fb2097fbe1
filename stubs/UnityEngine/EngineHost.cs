// Stand-in for the Unity engine: the player loop (scene load, Start, Update, coroutines, end of
// frame), input, time, screen and the effects the engine prints. EngineHost is the little a host
// needs to drive it; it is not a Unity type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour m_owner;
        internal string m_name;
        internal IEnumerator m_routine;
        internal object m_wait;
        internal int m_frame;
        internal bool m_done;
    }

    public sealed class WaitForSeconds
    {
        internal float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public static class EngineHost
    {
        internal static readonly List<GameObject> ml_objects = new List<GameObject>();
        internal static readonly List<Object> ml_destroy = new List<Object>();
        static readonly List<Coroutine> ml_coroutines = new List<Coroutine>();
        static int m_frame;
        static int m_sceneToLoad = -1;

        public static readonly List<Action> ml_scenes = new List<Action>();
        public static readonly List<string> ml_errors = new List<string>();
        public static float m_frameTime = 0.02f;
        public static bool m_quit;
        public static Action<string> m_output = Console.WriteLine;

        public static IEnumerable<GameObject> Objects
        {
            get { return ml_objects.ToArray(); }
        }

        public static void f_Print(string line)
        {
            m_output(line);
        }

        // Destroys every object of the scene and builds the scene again.
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject _g in ml_objects.ToArray())
            {
                _g.f_OnDestroy();
            }
            ml_objects.Clear();
            ml_coroutines.Clear();
            ml_destroy.Clear();
            ml_scenes[sceneBuildIndex]();
            f_Print("scene " + sceneBuildIndex + " loaded");
        }

        internal static void f_RequestScene(int index)
        {
            m_sceneToLoad = index;
        }

        // One frame: Start where it has not run, Update, coroutines, then the end of the frame.
        public static void Frame()
        {
            m_frame++;
            Time.deltaTime = m_frameTime;
            Time.m_time += m_frameTime;
            // Unlike the engine, no Awake, OnEnable or OnDisable is ever sent, so Start is the
            // first message a behaviour gets.
            foreach (MonoBehaviour _b in f_Behaviours())
            {
                if (!_b.m_started)
                {
                    _b.m_started = true;
                    f_Call(_b, "Start");
                }
            }
            foreach (MonoBehaviour _b in f_Behaviours())
            {
                f_Call(_b, "Update");
            }
            foreach (Coroutine _c in ml_coroutines.ToArray())
            {
                if (!_c.m_done && _c.m_frame != m_frame && f_Ready(_c))
                {
                    f_Step(_c);
                }
            }
            foreach (Object _o in ml_destroy.ToArray())
            {
                _o.f_OnDestroy();
                if (_o is GameObject _g)
                {
                    _g.transform.f_SetParentLocal(null);
                }
            }
            ml_destroy.Clear();
            ml_objects.RemoveAll(_g => _g.m_destroyed);
            ml_coroutines.RemoveAll(_c => _c.m_done || _c.m_owner.m_destroyed);
            Input.m_down = false;
            Input.m_up = false;
            if (m_sceneToLoad >= 0)
            {
                int _index = m_sceneToLoad;
                m_sceneToLoad = -1;
                LoadScene(_index);
            }
        }

        public static void Run(float seconds)
        {
            for (float _t = 0f; _t < seconds - m_frameTime / 2f; _t += m_frameTime)
            {
                Frame();
            }
        }

        static List<MonoBehaviour> f_Behaviours()
        {
            List<MonoBehaviour> _list = new List<MonoBehaviour>();
            foreach (GameObject _g in ml_objects.ToArray())
            {
                if (!_g.m_destroyed && _g.activeInHierarchy)
                {
                    foreach (Component _c in _g.ml_components.ToArray())
                    {
                        if (_c is MonoBehaviour _b && _b.enabled && !_b.m_destroyed)
                        {
                            _list.Add(_b);
                        }
                    }
                }
            }
            return _list;
        }

        // Sends a message such as OnMouseDown to every behaviour of the object.
        public static void SendMessage(GameObject target, string message)
        {
            foreach (Component _c in target.ml_components.ToArray())
            {
                if (_c is MonoBehaviour _b && !_b.m_destroyed)
                {
                    f_Call(_b, message);
                }
            }
        }

        static void f_Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo _m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (_m != null)
            {
                f_Guard(() => _m.Invoke(behaviour, null));
            }
        }

        // An exception is logged and ends only the call that threw it, as in the engine.
        public static void f_Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception _e)
            {
                Exception _inner = _e is TargetInvocationException && _e.InnerException != null ? _e.InnerException : _e;
                ml_errors.Add(_inner.ToString());
                Console.Error.WriteLine(_inner);
            }
        }

        public static void SetPointer(Vector3 position, bool pressed)
        {
            Input.m_down = pressed && !Input.m_pressed;
            Input.m_up = !pressed && Input.m_pressed;
            Input.m_pressed = pressed;
            Input.mousePosition = position;
        }

        //======Coroutines======
        internal static Coroutine f_Start(MonoBehaviour owner, string name, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                // Unity logs this as an error; here it is only printed and is not added to
                // ml_errors.
                f_Print("Coroutine '" + name + "' couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine _c = new Coroutine { m_owner = owner, m_name = name, m_routine = routine };
            ml_coroutines.Add(_c);
            f_Step(_c);
            return _c;
        }

        static void f_Step(Coroutine c)
        {
            c.m_frame = m_frame;
            c.m_wait = null;
            bool _next = false;
            f_Guard(() => _next = c.m_routine.MoveNext());
            if (c.m_done)
            {
                return;
            }
            if (!_next)
            {
                c.m_done = true;
                return;
            }
            object _y = c.m_routine.Current;
            if (_y is WaitForSeconds _w)
            {
                c.m_wait = Time.m_time + _w.m_seconds;
            }
            else if (_y is IEnumerator _e)
            {
                c.m_wait = f_Start(c.m_owner, null, _e);
            }
            else
            {
                c.m_wait = _y;
            }
        }

        static bool f_Ready(Coroutine c)
        {
            if (c.m_wait is float _t)
            {
                return Time.m_time >= _t - 0.0001f;
            }
            if (c.m_wait is Coroutine _c)
            {
                return _c.m_done;
            }
            return true;
        }

        internal static void f_Stop(MonoBehaviour owner, string name)
        {
            foreach (Coroutine _c in ml_coroutines)
            {
                if (_c.m_owner == owner && (name == null || _c.m_name == name))
                {
                    _c.m_done = true;
                }
            }
        }

        internal static void f_StopInactive()
        {
            foreach (Coroutine _c in ml_coroutines)
            {
                if (!_c.m_owner.gameObject.activeInHierarchy)
                {
                    _c.m_done = true;
                }
            }
        }
    }

    public static class Time
    {
        internal static float m_time;
        public static float deltaTime;
    }

    public static class Input
    {
        internal static bool m_pressed, m_down, m_up;
        public static Vector3 mousePosition;

        /// <summary>
        /// The button argument is ignored, so every button reads the one pointer state, unlike
        /// Unity, which tracks each button apart.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return m_down;
        }

        public static bool GetMouseButton(int button)
        {
            return m_pressed;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return m_up;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed, unlike Unity, which reports the real screen; the camera conversions
        /// use these numbers.
        /// </summary>
        public static int width = 720;
        public static int height = 1280;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // A null message throws here, unlike Unity, which logs the text Null.
            EngineHost.f_Print(message.ToString());
        }
    }

    // Player Settings values at the engine's defaults for a project whose settings were never changed.
    public static class Application
    {
        public static string identifier = "com.Company.ProductName";
        public static string companyName = "DefaultCompany";

        public static void Quit()
        {
            // Only prints and sets m_quit, and the process keeps running, unlike Unity, which
            // closes the player.
            EngineHost.f_Print("application quit");
            EngineHost.m_quit = true;
        }

        public static void OpenURL(string url)
        {
            // Prints the address instead of opening it as Unity does.
            EngineHost.f_Print("open url " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The load happens at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            EngineHost.f_RequestScene(sceneBuildIndex);
        }
    }
}
