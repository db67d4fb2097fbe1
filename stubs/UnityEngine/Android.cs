// Stand-in for the Unity engine: AndroidJavaObject makes the C# class of the named Java class and
// calls its methods by name; a missing method throws, as a missing Java method does.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly object m_object;

        public AndroidJavaObject(string className, params object[] args)
        {
            foreach (Assembly _a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type _t = _a.GetType(className);
                if (_t != null)
                {
                    m_object = Activator.CreateInstance(_t, args);
                    return;
                }
            }
            throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Type[] _types = Array.ConvertAll(args, _arg => _arg.GetType());
            MethodInfo _m = m_object.GetType().GetMethod(methodName, _types);
            if (_m == null)
            {
                throw new MissingMethodException("java.lang.NoSuchMethodError: " + methodName);
            }
            return (T)_m.Invoke(m_object, args);
        }
    }
}
