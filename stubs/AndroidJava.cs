// Stand-in for Android's Java bridge (UnityEngine.AndroidJavaObject and AndroidJavaClass). Nothing
// is shared for real: each call is printed with its arguments.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string name;

        public AndroidJavaObject(string className)
        {
            name = className;
        }

        /// <summary>Returns the object itself, as Intent's setters do.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args) =>
            Console.WriteLine(name + "." + methodName + "(" + string.Join(", ", args) + ")");

        /// <summary>A string field gives its own name; an object field a stand-in named after it.</summary>
        public T GetStatic<T>(string fieldName) =>
            (T)(typeof(T) == typeof(string) ? fieldName : (object)new AndroidJavaObject(fieldName));

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)new AndroidJavaObject(methodName);
        }

        public override string ToString() => name;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
