// Stand-in for the Android device's side of Unity's Java bridge (UnityEngine.AndroidJavaClass):
// it prints each call, and answers static fields from a table that the host or a test fills.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        /// <summary>Static fields by "class.field".</summary>
        public static readonly Dictionary<string, object> statics = new Dictionary<string, object>();
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine("android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T GetStatic<T>(string fieldName)
        {
            object value;
            return statics.TryGetValue(className + "." + fieldName, out value) ? (T)value : default(T);
        }
    }
}
