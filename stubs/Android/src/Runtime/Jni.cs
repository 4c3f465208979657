// Stand-in for the JNI surface that Xamarin bindings call (Java.Interop's JniPeerMembers and argument values,
// Android.Runtime's JNIEnv, RegisterAttribute and the Java collection and stream adapters). There is no Java VM:
// each call is written to the device log (class, member, JNI signature, arguments) and answers a default; an object
// answer of a bound type is a peer of that type (the same one for a static member), so chained calls run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
    }

    public enum JniObjectReferenceType
    {
        Invalid = 0
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        private readonly long _value;
        private readonly byte _kind;

        public JniArgumentValue(IntPtr value)
        {
            _value = value.ToInt64();
            _kind = 0;
        }

        public JniArgumentValue(int value)
        {
            _value = value;
            _kind = 1;
        }

        public JniArgumentValue(bool value)
        {
            _value = value ? 1 : 0;
            _kind = 2;
        }

        public JniArgumentValue(long value)
        {
            _value = value;
            _kind = 3;
        }

        public override string ToString()
        {
            switch (_kind)
            {
                case 0:
                    return JNIEnv.Describe(new IntPtr(_value));
                case 2:
                    return _value != 0 ? "true" : "false";
                default:
                    return _value.ToString();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        /// <summary>
        /// The type parameters are ignored, unlike Java.Interop, whose attribute keeps them as
        /// TypeParameters.
        /// </summary>
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
        }
    }

    public sealed class JniType
    {
        internal JniType(IntPtr handle)
        {
            PeerReference = new JniObjectReference(handle);
        }

        public JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// The members of one Java class, as the bindings call them.
    /// </summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(JNIEnv.NewClassHandle(jniPeerTypeName));
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        /// <summary>
        /// Writes the call to the device log; encodedMember is "name.(args)ret" or "name.type".
        /// </summary>
        internal unsafe void Record(string kind, string encodedMember, JniArgumentValue* parameters, object value = null)
        {
            var dot = encodedMember.IndexOf('.');
            var name = dot < 0 ? "<init>" : encodedMember.Substring(0, dot);
            var signature = dot < 0 ? encodedMember : encodedMember.Substring(dot + 1);
            var count = JNIEnv.ParameterCount(signature);
            var arguments = new List<string>();
            for (var i = 0; parameters != null && i < count; i++)
            {
                arguments.Add(parameters[i].ToString());
            }
            if (value != null)
            {
                arguments.Add(value is IntPtr handle ? JNIEnv.Describe(handle) : value.ToString());
            }
            DeviceState.Log($"jni {kind} {JniPeerTypeName}.{name} {signature} ({string.Join(", ", arguments)})");
        }

        /// <summary>
        /// The answer to a call returning an object: a peer of a bound class, else null.
        /// </summary>
        internal JniObjectReference Answer(string encodedMember, bool shared)
        {
            var returnType = encodedMember.Substring(encodedMember.LastIndexOf(')') + 1);
            if (!encodedMember.Contains("("))
            {
                returnType = encodedMember.Substring(encodedMember.IndexOf('.') + 1);
            }
            return new JniObjectReference(JNIEnv.NewPeer(returnType, shared ? JniPeerTypeName + "." + encodedMember : null));
        }
    }

    public sealed unsafe class JniInstanceMethods
    {
        private readonly JniPeerMembers _members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            _members = members;
        }

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            _members.Record("new", constructorSignature, parameters);
            return new JniObjectReference(JNIEnv.NewHandle());
        }

        /// <summary>
        /// Empty: the constructor call is only logged by StartCreateInstance, where Java.Interop
        /// runs the Java constructor on the new object here.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            _members.Record("call", encodedMember, parameters);

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            _members.Record("call", encodedMember, parameters);
            return _members.Answer(encodedMember, false);
        }

        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
            InvokeVirtualObjectMethod(encodedMember, self, parameters);

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            _members.Record("call", encodedMember, parameters);
            return 0;
        }

        public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            _members.Record("call", encodedMember, parameters);
            return 0;
        }

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            _members.Record("call", encodedMember, parameters);
            return false;
        }
    }

    public sealed unsafe class JniStaticMethods
    {
        private readonly JniPeerMembers _members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            _members = members;
        }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) =>
            _members.Record("static", encodedMember, parameters);

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            _members.Record("static", encodedMember, parameters);
            return _members.Answer(encodedMember, true);
        }

        public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters)
        {
            _members.Record("static", encodedMember, parameters);
            return 0;
        }
    }

    public sealed unsafe class JniInstanceFields
    {
        private readonly JniPeerMembers _members;

        internal JniInstanceFields(JniPeerMembers members)
        {
            _members = members;
        }

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
        {
            _members.Record("get", encodedMember, null);
            return _members.Answer(encodedMember, false);
        }

        public int GetInt32Value(string encodedMember, IJavaPeerable self)
        {
            _members.Record("get", encodedMember, null);
            return 0;
        }

        public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
        {
            _members.Record("get", encodedMember, null);
            return false;
        }

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) =>
            _members.Record("set", encodedMember, null, value.Handle);

        public void SetValue(string encodedMember, IJavaPeerable self, int value) =>
            _members.Record("set", encodedMember, null, value);

        public void SetValue(string encodedMember, IJavaPeerable self, bool value) =>
            _members.Record("set", encodedMember, null, value ? "true" : "false");
    }

    public sealed unsafe class JniStaticFields
    {
        private readonly JniPeerMembers _members;

        internal JniStaticFields(JniPeerMembers members)
        {
            _members = members;
        }

        public JniObjectReference GetObjectValue(string encodedMember)
        {
            _members.Record("get", encodedMember, null);
            return _members.Answer(encodedMember, true);
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Signature and connector are dropped, where Mono.Android keeps them as the Signature and
        /// Connector properties.
        /// </summary>
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
        }

        public string Name { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>
    /// The handle table: each handle stands for a peer, a string, an array, a collection or a class.
    /// </summary>
    public static class JNIEnv
    {
        private static readonly Dictionary<IntPtr, object> _handles = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<string, IntPtr> _shared = new Dictionary<string, IntPtr>();
        private static long _next = 0x1000;

        internal static IntPtr NewHandle() => new IntPtr(System.Threading.Interlocked.Increment(ref _next));

        internal static IntPtr NewHandle(object value)
        {
            var handle = NewHandle();
            Register(handle, value);
            return handle;
        }

        internal static void Register(IntPtr handle, object value)
        {
            lock (_handles)
            {
                _handles[handle] = value;
            }
        }

        internal static object Lookup(IntPtr handle)
        {
            lock (_handles)
            {
                return handle != IntPtr.Zero && _handles.TryGetValue(handle, out var value) ? value : null;
            }
        }

        internal static IntPtr NewClassHandle(string jniName) => NewHandle("class " + jniName);

        /// <summary>
        /// A new peer for a JNI type ("Lcom/...;"), when a concrete managed class is bound to it; the same one for
        /// a shared key.
        /// </summary>
        internal static IntPtr NewPeer(string jniType, string sharedKey)
        {
            if (!jniType.StartsWith("L"))
            {
                return IntPtr.Zero;
            }
            lock (_shared)
            {
                if (sharedKey != null && _shared.TryGetValue(sharedKey, out var known))
                {
                    return known;
                }
                var type = BoundType(jniType.Substring(1, jniType.Length - 2));
                if (type == null)
                {
                    return IntPtr.Zero;
                }
                var handle = NewHandle();
                Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.TransferLocalRef }, null);
                if (sharedKey != null)
                {
                    _shared[sharedKey] = handle;
                }
                return handle;
            }
        }

        /// <summary>
        /// The peer of a handle; a handle the Java side made without one gets a peer of the asked type.
        /// </summary>
        internal static object Peer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var value = Lookup(handle);
            if (value != null && type.IsInstanceOfType(value))
            {
                return value;
            }
            var concrete = type.IsAbstract || type.IsInterface
                ? type.Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && type.IsAssignableFrom(t) && RegisteredName(t) == RegisteredName(type))
                : type;
            return concrete == null ? null : Activator.CreateInstance(concrete, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        private static Type BoundType(string jniName) => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic)
            .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
            .FirstOrDefault(t => !t.IsAbstract && !t.IsInterface && RegisteredName(t) == jniName);

        private static string RegisteredName(Type type) => type.GetCustomAttribute<RegisterAttribute>(false)?.Name;

        internal static int ParameterCount(string signature)
        {
            if (!signature.StartsWith("("))
            {
                return 0;
            }
            var count = 0;
            for (var i = 1; signature[i] != ')'; i++)
            {
                while (signature[i] == '[')
                {
                    i++;
                }
                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// How a handle reads in the device log: a string in quotes, a peer by its class, a collection's items.
        /// </summary>
        internal static string Describe(IntPtr handle)
        {
            var value = Lookup(handle);
            switch (value)
            {
                case null:
                    return handle == IntPtr.Zero ? "null" : $"0x{handle.ToInt64():x}";
                case string text:
                    return "\"" + text + "\"";
                case IDictionary dictionary:
                    return "{" + string.Join(", ", dictionary.Keys.Cast<object>().Select(k => $"{k}={dictionary[k]}")) + "}";
                case IEnumerable items when !(value is Java.Lang.Object):
                    return "[" + string.Join(", ", items.Cast<object>()) + "]";
                case Java.Lang.Integer _:
                case Java.Lang.Long _:
                case Java.Lang.Boolean _:
                case Java.Net.HttpCookie _:
                    return value.ToString();
                default:
                    return value.GetType().Name;
            }
        }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewHandle(text);

        /// <summary>
        /// The ownership argument is ignored and the handle stays in the table, where Mono.Android
        /// releases a transferred reference.
        /// </summary>
        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => Lookup(handle) as string;

        /// <summary>
        /// Strings and collections handed over are released; peers stay.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (_handles)
            {
                if (_handles.TryGetValue(handle, out var value) && !(value is Java.Lang.Object))
                {
                    _handles.Remove(handle);
                }
            }
        }

        /// <summary>
        /// Returns the peer's own handle rather than a new local reference.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;

        /// <summary>
        /// Gives the registered array itself, where Mono.Android copies the Java array into a new
        /// managed one.
        /// </summary>
        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType) => Lookup(handle) as Array;

        public static string GetJniName(Type type) => RegisteredName(type);
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, where Mono.Android wraps it to handle exceptions thrown
        /// across the JNI boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class JavaDictionary
    {
        /// <summary>
        /// Hands back the very dictionary that ToLocalJniHandle registered, not a wrapper over a
        /// Java map as in Mono.Android; the same holds for JavaList and InputStreamInvoker.
        /// </summary>
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup(handle) as IDictionary;

        public static IntPtr ToLocalJniHandle(IDictionary dictionary) => dictionary == null ? IntPtr.Zero : JNIEnv.NewHandle(dictionary);
    }

    public class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup(handle) as IDictionary<K, V>;

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => dictionary == null ? IntPtr.Zero : JNIEnv.NewHandle(dictionary);
    }

    public class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup(handle) as IList<T>;

        public static IntPtr ToLocalJniHandle(IList<T> list) => list == null ? IntPtr.Zero : JNIEnv.NewHandle(list);
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream stream) => stream == null ? IntPtr.Zero : JNIEnv.NewHandle(stream);
    }

    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup(handle) as Stream;
    }
}
