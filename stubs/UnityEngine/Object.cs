// Stand-in for the Unity engine: objects, game objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        public string name;
        internal bool m_destroyed;

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool _aNull = ReferenceEquals(a, null) || a.m_destroyed;
            bool _bNull = ReferenceEquals(b, null) || b.m_destroyed;
            if (_aNull || _bNull)
            {
                return _aNull && _bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object _o ? this == _o : other == null && m_destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            EngineHost.ml_destroy.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject _g in EngineHost.ml_objects)
            {
                if (!_g.m_destroyed && _g.activeInHierarchy)
                {
                    T _c = _g.GetComponent<T>();
                    if (_c != null)
                    {
                        return _c;
                    }
                }
            }
            return null;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject original works here, because a component original leaves _source
            // null and the copy throws. Unity instead clones that component's object and returns
            // the cloned component.
            GameObject _source = original as GameObject;
            Dictionary<Object, Object> _map = new Dictionary<Object, Object>();
            GameObject _copy = f_Copy(_source, null, _map);
            _copy.name = _source.name + "(Clone)";
            foreach (Object _o in _map.Values)
            {
                if (_o is Component && !(_o is Transform))
                {
                    f_Remap(_o, _map);
                }
            }
            _copy.transform.position = position;
            _copy.transform.rotation = rotation;
            return _copy as T;
        }

        static GameObject f_Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject _g = new GameObject(source.name, source.transform is RectTransform ? typeof(RectTransform) : typeof(Transform));
            _g.m_activeSelf = source.m_activeSelf;
            _g.tag = source.tag;
            _g.layer = source.layer;
            _g.transform.f_SetParentLocal(parent);
            _g.transform.localPosition = source.transform.localPosition;
            _g.transform.localRotation = source.transform.localRotation;
            _g.transform.localScale = source.transform.localScale;
            map[source] = _g;
            map[source.transform] = _g.transform;
            foreach (Component _c in source.ml_components)
            {
                if (!(_c is Transform))
                {
                    // MemberwiseClone shares reference fields such as lists and arrays with the
                    // original, while Unity gives the clone its own copy of serialized data; no
                    // Awake is sent to the copy either.
                    Component _n = (Component)_c.MemberwiseClone();
                    _n.m_gameObject = _g;
                    _g.ml_components.Add(_n);
                    map[_c] = _n;
                }
            }
            foreach (Transform _child in source.transform.ml_children.ToArray())
            {
                f_Copy(_child.gameObject, _g.transform, map);
            }
            return _g;
        }

        // References inside the copy point at the copy's own parts.
        static void f_Remap(Object target, Dictionary<Object, Object> map)
        {
            for (Type _t = target.GetType(); _t != typeof(Component); _t = _t.BaseType)
            {
                foreach (FieldInfo _f in _t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (_f.GetValue(target) is Object _v && map.TryGetValue(_v, out Object _n))
                    {
                        _f.SetValue(target, _n);
                    }
                }
            }
        }

        internal virtual void f_OnDestroy()
        {
            m_destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> ml_components = new List<Component>();
        internal bool m_activeSelf = true;
        /// <summary>
        /// Any string is accepted, unlike Unity, where setting a tag that is not defined throws.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, typeof(Transform))
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool _rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            Transform _t = _rect ? new RectTransform() : new Transform();
            _t.m_gameObject = this;
            ml_components.Add(_t);
            EngineHost.ml_objects.Add(this);
            foreach (Type _c in components)
            {
                if (_c != typeof(Transform) && _c != typeof(RectTransform))
                {
                    AddComponent(_c);
                }
            }
        }

        public Transform transform
        {
            get { return (Transform)ml_components[0]; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return m_activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // Deactivation stops the coroutines of every behaviour below this object.
        public void SetActive(bool value)
        {
            m_activeSelf = value;
            if (!value)
            {
                EngineHost.f_StopInactive();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // Unlike Unity, no Awake or OnEnable runs on the new component; only f_Added runs,
            // which PolygonCollider2D uses to size itself.
            Component _c = (Component)Activator.CreateInstance(type);
            _c.m_gameObject = this;
            ml_components.Add(_c);
            _c.f_Added();
            return _c;
        }

        public T GetComponent<T>()
        {
            foreach (Component _c in ml_components)
            {
                if (_c is T _t && !_c.m_destroyed)
                {
                    return _t;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> _list = new List<T>();
            foreach (Component _c in ml_components)
            {
                if (_c is T _t && !_c.m_destroyed)
                {
                    _list.Add(_t);
                }
            }
            return _list.ToArray();
        }

        internal override void f_OnDestroy()
        {
            base.f_OnDestroy();
            foreach (Component _c in ml_components)
            {
                _c.f_OnDestroy();
            }
            foreach (Transform _child in transform.ml_children)
            {
                _child.gameObject.f_OnDestroy();
            }
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return m_gameObject.tag == tag;
        }

        internal virtual void f_Added()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo _m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] _args = _m.GetParameters().Length == 0 ? null : new object[] { value };
            return EngineHost.f_Start(this, methodName, (IEnumerator)_m.Invoke(this, _args));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineHost.f_Start(this, null, routine);
        }

        public void StopCoroutine(string methodName)
        {
            EngineHost.f_Stop(this, methodName);
        }

        public void StopAllCoroutines()
        {
            EngineHost.f_Stop(this, null);
        }

        public static void print(object message)
        {
            // A null message throws here, unlike Unity, which prints the text Null.
            EngineHost.f_Print(message.ToString());
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> ml_children = new List<Transform>();
        Transform m_parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get { return m_parent; }
            set
            {
                // Only the world position is kept, so world rotation and scale change with the new
                // parent, unlike Unity, which keeps all three.
                Vector3 _world = position;
                f_SetParentLocal(value);
                position = _world;
            }
        }

        internal void f_SetParentLocal(Transform value)
        {
            if (m_parent != null)
            {
                m_parent.ml_children.Remove(this);
            }
            m_parent = value;
            if (value != null)
            {
                value.ml_children.Add(this);
            }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + m_parent.rotation * Vector3.Scale(m_parent.lossyScale, localPosition); }
            set
            {
                if (m_parent == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 _s = m_parent.lossyScale;
                Vector3 _l = Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position);
                localPosition = new Vector3(_l.x / _s.x, _l.y / _s.y, _l.z / _s.z);
            }
        }
    }

    public class RectTransform : Transform
    {
    }
}
