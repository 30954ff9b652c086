// Stand-in of the JVM behind the bindings (Java.Interop): Java-side classes are plain C# classes
// marked [JavaClass("pkg/Name")], found among the assemblies of the app's folder that build on
// Mono.Android. A handle names a managed peer (JniHandles) and, for a Java class, its Java-side
// object. Calls "name.(signature)" go to the Java-side method of that name (getScale -> GetScale)
// whose parameters fit the signature; Java calls into a listener written in C# go through the
// connector that the binding's [Register] names, so the binding's marshalling code runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Android.Runtime;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>
    /// One JNI argument (jvalue): which field holds it is told by the method's signature.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] private readonly IntPtr l;
        [FieldOffset(0)] private readonly float f;
        [FieldOffset(0)] private readonly int i;
        [FieldOffset(0)] private readonly bool z;

        public JniArgumentValue(IntPtr value) : this() => l = value;
        public JniArgumentValue(float value) : this() => f = value;
        public JniArgumentValue(int value) : this() => i = value;
        public JniArgumentValue(bool value) : this() => z = value;

        internal object Get(char type) => type switch { 'F' => f, 'I' => i, 'Z' => z, _ => l };
    }

    public class JniType
    {
        public JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JniHandles.Add(name));
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }

        public sealed unsafe class JniInstanceMethods
        {
            private readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>
            /// Allocates the Java-side object; its constructor runs in FinishCreateInstance.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var type = Jvm.FindClass(members.JniPeerType.Name);
                return new JniObjectReference(Jvm.ToHandle(RuntimeHelpers.GetUninitializedObject(type)));
            }

            public void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
            {
                var target = Jvm.JavaObject(self.Handle);
                Jvm.Invoke(target, target.GetType().GetConstructors(), constructorSignature, Jvm.Arguments(constructorSignature, parameters));
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters);
            public float InvokeVirtualSingleMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (float)Invoke(encodedMember, self, parameters);
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => new JniObjectReference(Jvm.ToHandle(Invoke(encodedMember, self, parameters)));
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters);

            private static object Invoke(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                var dot = encodedMember.IndexOf('.');
                var name = char.ToUpperInvariant(encodedMember[0]) + encodedMember.Substring(1, dot - 1);
                var signature = encodedMember.Substring(dot + 1);
                var target = Jvm.JavaObject(self.Handle);
                return Jvm.Invoke(target, target.GetType().GetMethods().Where(m => m.Name == name), signature, Jvm.Arguments(signature, parameters));
            }
        }
    }

    /// <summary>
    /// The JVM's side of the handle table, and the calls Java-side code makes.
    /// </summary>
    public static class Jvm
    {
        private static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        private static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();

        /// <summary>
        /// The handle of a Java object: a platform object's own, or one given to a Java-side object
        /// the first time it crosses to managed code.
        /// </summary>
        public static IntPtr ToHandle(object javaObject)
        {
            if (javaObject == null)
                return IntPtr.Zero;
            if (javaObject is IJavaObject peer)
                return peer.Handle;
            lock (objects)
            {
                if (!handles.TryGetValue(javaObject, out var handle))
                {
                    handle = JniHandles.Add(null);
                    handles[javaObject] = handle;
                    objects[handle] = javaObject;
                }
                return handle;
            }
        }

        /// <summary>
        /// The Java-side object a handle names; for a platform object, the object itself.
        /// </summary>
        public static object JavaObject(IntPtr handle)
        {
            lock (objects)
                return objects.TryGetValue(handle, out var o) ? o : JniHandles.Get(handle);
        }

        /// <summary>
        /// The managed peer of a Java-side object (for a view, the platform view it draws in).
        /// </summary>
        public static object Peer(object javaObject) => JniHandles.Get(ToHandle(javaObject));

        /// <summary>
        /// Java calling a method of a listener written in C#: the connector of the interface
        /// method's [Register] gives the marshalling delegate, called as JNI would call it.
        /// </summary>
        public static object Call(object listener, string name, string signature, params object[] args)
        {
            var register = listener.GetType().GetInterfaces().SelectMany(i => i.GetMethods())
                .Select(m => m.GetCustomAttribute<RegisterAttribute>())
                .First(r => r != null && r.Name == name && r.Signature == signature);
            var connector = register.Connector.Split(':');
            var handler = (Delegate)Type.GetType(connector[1], true)
                .GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            var jni = new object[] { IntPtr.Zero, ToHandle(listener) }.Concat(args.Select(a => a == null || !a.GetType().IsPrimitive ? ToHandle(a) : a));
            return handler.Method.Invoke(handler.Target, BindingFlags.DoNotWrapExceptions, null, jni.ToArray(), null);
        }

        internal static Type FindClass(string name)
        {
            lock (classes)
            {
                if (!classes.TryGetValue(name, out var type))
                {
                    type = ClassPath().SelectMany(Types).FirstOrDefault(t => t.GetCustomAttribute<JavaClassAttribute>()?.Name == name)
                        ?? throw new TypeLoadException("NoClassDefFoundError: " + name);
                    classes[name] = type;
                }
                return type;
            }
        }

        /// <summary>
        /// The assemblies in the app's folder that build on Mono.Android, read without loading the others.
        /// </summary>
        private static IEnumerable<Assembly> ClassPath()
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                using var pe = new PEReader(File.OpenRead(file));
                if (!pe.HasMetadata)
                    continue;
                var md = pe.GetMetadataReader();
                if (md.IsAssembly && md.AssemblyReferences.Any(r => md.GetString(md.GetAssemblyReference(r).Name) == "Mono.Android"))
                    yield return Assembly.Load(md.GetAssemblyDefinition().GetAssemblyName());
            }
        }

        private static IEnumerable<Type> Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>
        /// Runs the method (or constructor) whose parameters fit the signature; an object
        /// parameter gets the Java-side object of its handle when it fits, else the managed peer.
        /// </summary>
        internal static object Invoke(object target, IEnumerable<MethodBase> candidates, string signature, object[] raw)
        {
            var types = ParameterTypes(signature);
            var method = candidates.First(m => m.GetParameters().Length == types.Length
                && m.GetParameters().Select((p, i) => types[i] == 'L' ? !p.ParameterType.IsPrimitive : p.ParameterType == raw[i].GetType()).All(ok => ok));
            var parameters = method.GetParameters();
            var args = raw.Select((a, i) => types[i] == 'L' ? FromHandle((IntPtr)a, parameters[i].ParameterType) : a).ToArray();
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        private static object FromHandle(IntPtr handle, Type type)
        {
            var javaObject = JavaObject(handle);
            return type.IsInstanceOfType(javaObject) ? javaObject : JniHandles.Get(handle);
        }

        internal static unsafe object[] Arguments(string signature, JniArgumentValue* parameters)
        {
            var types = ParameterTypes(signature);
            var args = new object[types.Length];
            for (var i = 0; i < args.Length; i++)
                args[i] = parameters[i].Get(types[i]);
            return args;
        }

        private static string ParameterTypes(string signature)
        {
            var types = new StringBuilder();
            for (var i = 1; signature[i] != ')'; i++)
            {
                types.Append(signature[i]);
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
            }
            return types.ToString();
        }
    }
}
