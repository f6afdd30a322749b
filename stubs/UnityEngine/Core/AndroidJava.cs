// Stand-in for Unity's Android bridge (engine stand-in, not Unity's code). A Java class name is
// looked up among the C# stand-ins in stubs/Android ('$' of a nested class becomes '+'), and its
// members are called by name through reflection. As on Unity, the bridge works only while
// Application.platform is Android.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly Type m_Type;
        internal readonly object m_Object;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_Type = FindClass(className);
            m_Object = Activator.CreateInstance(m_Type, args);
        }

        internal AndroidJavaObject(Type type, object obj)
        {
            m_Type = type;
            m_Object = obj;
        }

        static Type FindClass(string className)
        {
            if (Application.platform != RuntimePlatform.Android) throw new Exception("AndroidJavaObject is only supported on Android");
            Type t = typeof(AndroidJavaObject).Assembly.GetType(className.Replace('$', '+'));
            if (t == null) throw new Exception("java.lang.ClassNotFoundException: " + className);
            return t;
        }

        protected static Type FindClassFor(string className)
        {
            return FindClass(className);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(m_Object, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Convert<T>(Invoke(m_Object, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(null, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Convert<T>(Invoke(null, methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static;
            FieldInfo f = m_Type.GetField(fieldName, flags);
            object v = f != null ? f.GetValue(null) : m_Type.GetProperty(fieldName, flags)?.GetValue(null);
            return Convert<T>(v);
        }

        object Invoke(object target, string methodName, object[] args)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var m = m_Type.GetMethods(flags).FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            // Methods are matched by name and argument count only, and the first match is taken. A
            // miss throws a plain Exception. Unity instead picks the Java method by argument types
            // and reports a missing one as an AndroidJavaException.
            if (m == null) throw new Exception("java.lang.NoSuchMethodError: " + methodName);
            try
            {
                return m.Invoke(target, args.Select(a => a is AndroidJavaObject j ? j.m_Object : a).ToArray());
            }
            catch (TargetInvocationException e)
            {
                // The called method's own exception is rethrown as it is. On Unity, a Java
                // exception reaches C# wrapped in an AndroidJavaException.
                throw e.InnerException;
            }
        }

        static T Convert<T>(object v)
        {
            if (v == null) return default(T);
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(v.GetType(), v);
            if (v is T t) return t;
            return (T)System.Convert.ChangeType(v, typeof(T));
        }

        /// <summary>
        /// Empty in this stub, unlike Unity, where Dispose releases the Java reference the object
        /// holds.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClassFor(className), null)
        {
        }
    }

    // A C# object handed to the Java side; the Java side calls it back by method name.
    public class AndroidJavaProxy
    {
        public readonly string javaInterfaceName;

        public AndroidJavaProxy(string javaInterface)
        {
            javaInterfaceName = javaInterface;
        }

        public virtual object Invoke(string methodName, object[] args)
        {
            var m = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            return m.Invoke(this, args);
        }
    }
}
