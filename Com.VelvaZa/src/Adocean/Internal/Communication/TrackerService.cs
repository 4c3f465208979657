/*
 * Binds the Java class TrackerService and its nested TrackingEvent for managed code. The tracker's
 * operations are all static calls forwarded to Java: StartTracking, SendHit with a URL,
 * RequestRetry with an event, and Release. TrackingEvent exposes its Java instance fields retries
 * and url as properties, so each get or set reads or writes the Java object directly instead of
 * holding managed state. Any order those static calls need is kept on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Communication
{
    /// <java-name>com/cybetor/sdk/adocean/internal/communication/TrackerService</java-name>
    [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/communication/TrackerService", DoNotGenerateAcw=true)]
    public class TrackerService : global::Java.Lang.Object
    {
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/communication/TrackerService", typeof (TrackerService));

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

        protected TrackerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService']/constructor[@name='TrackerService' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe TrackerService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means the Java object exists and is being activated, so
            // creating another would duplicate it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService']/method[@name='release' and count(parameter)=0]"
        [global::Android.Runtime.Register ("release", "()V", "")]
        public static unsafe void Release ()
        {
            try {
                // Static call with no arguments, so null is passed for the argument array.
                _members.StaticMethods.InvokeVoidMethod ("release.()V", null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService']/method[@name='requestRetry' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.adocean.internal.communication.TrackerService.TrackingEvent']]"
        [global::Android.Runtime.Register ("requestRetry", "(Lcom/cybetor/sdk/adocean/internal/communication/TrackerService$TrackingEvent;)V", "")]
        public static unsafe void RequestRetry (global::Com.VelvaZa.Adocean.Internal.Communication.TrackerService.TrackingEvent trackEvent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null event becomes a Java null reference; what the Java method does with it is
                // decided there.
                __args [0] = new JniArgumentValue ((trackEvent == null) ? IntPtr.Zero : trackEvent.Handle);
                _members.StaticMethods.InvokeVoidMethod ("requestRetry.(Lcom/cybetor/sdk/adocean/internal/communication/TrackerService$TrackingEvent;)V", __args);
            } finally {
                // Keeps the managed wrapper reachable until the Java call returns, so its handle
                // cannot be collected while Java is still using it.
                global::System.GC.KeepAlive (trackEvent);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService']/method[@name='sendHit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("sendHit", "(Ljava/lang/String;)V", "")]
        public static unsafe void SendHit (string hitUrl)
        {
            // A Java copy of the URL is made as a local reference; the finally block deletes it
            // after the call returns or throws.
            IntPtr native_hitUrl = JNIEnv.NewString (hitUrl);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_hitUrl);
                _members.StaticMethods.InvokeVoidMethod ("sendHit.(Ljava/lang/String;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_hitUrl);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService']/method[@name='startTracking' and count(parameter)=0]"
        [global::Android.Runtime.Register ("startTracking", "()V", "")]
        public static unsafe void StartTracking ()
        {
            try {
                _members.StaticMethods.InvokeVoidMethod ("startTracking.()V", null);
            } finally {
            }
        }

        /// <java-name>com/cybetor/sdk/adocean/internal/communication/TrackerService$TrackingEvent</java-name>
        [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/communication/TrackerService$TrackingEvent", DoNotGenerateAcw=true)]
        public class TrackingEvent : global::Java.Lang.Object
        {
            /// <summary>
            /// Lookup table for the nested Java class TrackerService$TrackingEvent, whose fields
            /// the properties below read and write.
            /// </summary>
            internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/communication/TrackerService$TrackingEvent", typeof (TrackingEvent));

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

            protected TrackingEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService.TrackingEvent']/field[@name='retries']"
            [global::Android.Runtime.Register ("retries")]
            public int Retries {
                get {
                    // Reads the Java int field on every access; "I" is the JNI type code for int.
                    int __ret = _members.InstanceFields.GetInt32Value ("retries.I", this);
                    return __ret;
                }
                set {
                    try {
                        // Writes straight into the Java object, so the change is visible to Java
                        // code that later reads the field.
                        _members.InstanceFields.SetValue ("retries.I", this, value);
                    } finally {
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.communication']/class[@name='TrackerService.TrackingEvent']/field[@name='url']"
            [global::Android.Runtime.Register ("url")]
            public string Url {
                get {
                    // Converts the Java string to a managed copy and frees the returned local
                    // reference.
                    global::Java.Interop.JniObjectReference __ret = _members.InstanceFields.GetObjectValue ("url.Ljava/lang/String;", this);
                    return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A temporary Java string is built for the assignment.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        // The reference is wrapped without a tracked reference type, only to carry
                        // the handle into the field write.
                        _members.InstanceFields.SetValue ("url.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Invalid));
                    } finally {
                        // Deleting the temporary reference is allowed because the Java field now
                        // holds the string through its own reference.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
        }
    }
}
