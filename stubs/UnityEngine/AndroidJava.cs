// Stand-in for the Android device's JNI bridge. No Java runs: every call on a Java class or object is
// recorded in AndroidJavaObject.calls and logged. Typed calls answer the type's default, except that
// a static object field answers an object standing for it and getPackageName answers
// Application.identifier.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public class AndroidJavaObject : IDisposable
    {
        public static readonly List<(string className, string method, object[] args)> calls = new List<(string, string, object[])>();

        private readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public override string ToString()
        {
            return className;
        }

        private object Record(string method, object[] args)
        {
            calls.Add((className, method, args));
            Debug.Log("JNI " + className + "." + method + "(" + string.Join(", ", args) + ")");
            return method == "getPackageName" ? Application.identifier : null;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Record(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)(Record(methodName, args) ?? default(T));
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)(Record(methodName, args) ?? default(T));
        }

        /// <summary>
        /// No Java reference is held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        public override string ToString()
        {
            return javaInterface;
        }

        /// <summary>
        /// What Java does when it calls back: the proxy's own method of that name is run.
        /// </summary>
        public object Invoke(string methodName, object[] args)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(this, args);
        }
    }
}
