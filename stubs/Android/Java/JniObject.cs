// Stand-in of the JNI side of Java.Lang.Object and Android.Runtime (JNIEnv, JNINativeWrapper,
// XAPeerMembers) and of java.lang's exceptions, as the bindings' generated code calls them.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object
    {
        private static readonly JniPeerMembers members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public virtual JniPeerMembers JniPeerMembers => members;
        protected virtual IntPtr ThresholdClass => members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Object);

        /// <summary>
        /// The managed peer of a handle; a Java-side object without one gets it now, through the
        /// (IntPtr, JniHandleOwnership) constructor (an interface's through its invoker).
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get(handle) is T peer)
                return peer;
            var type = typeof(T);
            if (type.IsInterface)
                type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector, true);
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);
    }

    public class Throwable : Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }

    public class IllegalArgumentException : Throwable
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNIEnv
    {
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
