/*
 * Exposes the Java class Ad and its nested Java enum Type to managed code. Every member goes
 * through a JniPeerMembers table keyed by the Java class name, so each constructor call, static
 * method call or field read crosses into the Java runtime rather than running managed logic. Ad
 * can be built from managed code with its parameterless constructor. Type instances are only
 * obtained from Java through ValueOf, Values or the four constant properties, because its wrapping
 * constructor is internal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Common
{
    /// <java-name>com/cybetor/sdk/adocean/internal/common/Ad</java-name>
    [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/common/Ad", DoNotGenerateAcw=true)]
    public class Ad : global::Java.Lang.Object
    {
        /// <summary>
        /// Lookup table for this Java class; member IDs are resolved from the "name.signature"
        /// strings passed to it, so a string that does not match the Java declaration fails at call
        /// time, not at build time.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/common/Ad", typeof (Ad));

        /// <summary>
        /// JNI handle of the Java class object, taken from the same table that resolves the
        /// members.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Tells the base Java.Lang.Object which table to use for this type's members, so the calls
        /// below resolve against Ad and not against java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Threshold class and type give the runtime the Java class and managed type this binding
        /// stops at when it chooses how to dispatch calls on a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java Ad that already exists; transfer says whether the
        /// wrapper takes over the given reference.
        /// </summary>
        protected Ad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad']/constructor[@name='Ad' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe Ad () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means the peer was already attached, for example when Java
            // created the object first, so no second Java instance may be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing the runtime type rather than typeof(Ad) lets a managed subclass
                // instantiate its own Java counterpart instead of a plain Ad.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                // The handle must be set before FinishCreateInstance runs the Java constructor,
                // because that step needs this object's reference; TransferLocalRef moves the
                // local reference into the peer, which then owns it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor on the instance allocated above.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <java-name>com/cybetor/sdk/adocean/internal/common/Ad$Type</java-name>
        [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/common/Ad$Type", DoNotGenerateAcw=true)]
        public sealed class Type : global::Java.Lang.Enum
        {
            /// <summary>
            /// Separate table for the nested Java enum, named with the JVM's Outer$Inner form.
            /// </summary>
            internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/common/Ad$Type", typeof (Type));

            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The only constructor, and it is internal, so managed code cannot make new enum
            /// values; wrappers come from Java results only.
            /// </summary>
            internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad.Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;", "")]
            public static unsafe global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type ValueOf (string name)
            {
                // Creates a JNI local reference to a Java copy of the string; it has to be
                // released by hand, which the finally block below does.
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;", __args);
                    // TransferLocalRef hands the returned local reference to the wrapper, so
                    // nothing is left to delete here. In Java an enum's valueOf throws for a name
                    // that matches no constant, and that exception reaches the caller.
                    return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Runs even when valueOf throws, so the string reference does not leak in
                    // either case.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad.Type']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register ("values", "()[Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;", "")]
            public static unsafe global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type[] Values ()
            {
                try {
                    global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;", null);
                    // Converts the returned Java array into a managed array, wrapping each element
                    // as a Type, and takes ownership of the array reference.
                    return (global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type));
                } finally {
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad.Type']/field[@name='BILLBOARD']"
            [global::Android.Runtime.Register ("BILLBOARD")]
            public static global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type Billboard {
                get {
                    // Each read fetches the static field again through JNI; nothing is cached
                    // here, and the same pattern repeats for Empty, Interstitial and Unknown.
                    global::Java.Interop.JniObjectReference __ret = _members.StaticFields.GetObjectValue ("BILLBOARD.Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;");
                    return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad.Type']/field[@name='EMPTY']"
            [global::Android.Runtime.Register ("EMPTY")]
            public static global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type Empty {
                get {
                    global::Java.Interop.JniObjectReference __ret = _members.StaticFields.GetObjectValue ("EMPTY.Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;");
                    return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad.Type']/field[@name='INTERSTITIAL']"
            [global::Android.Runtime.Register ("INTERSTITIAL")]
            public static global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type Interstitial {
                get {
                    global::Java.Interop.JniObjectReference __ret = _members.StaticFields.GetObjectValue ("INTERSTITIAL.Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;");
                    return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='Ad.Type']/field[@name='UNKNOWN']"
            [global::Android.Runtime.Register ("UNKNOWN")]
            public static global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type Unknown {
                get {
                    global::Java.Interop.JniObjectReference __ret = _members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;");
                    return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
    }
}
