// Stand-in for the engine's bridge to the phone's own code: each call is only logged.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;

        internal AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject " + className + "." + methodName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        /// <summary>An object answer is a bridge object of the same class; any other answer is the default.</summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaClass " + className + "." + methodName);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T);
        }
    }
}
