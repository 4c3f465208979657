/*
 * Binds the Java activity InterstitialAdActivity, which subclasses Android's Activity and
 * implements IMraidWidgetInterface. Each overridable Java method has three parts: a cached static
 * delegate field, a Get…Handler method named in the Register attribute, and an n_ callback. When
 * the runtime binds the Java method to managed code it calls the handler, which builds the
 * delegate once. When Java then calls that method, the n_ callback finds the managed peer of the
 * Java object and calls the virtual managed method, so an override in a managed subclass runs. The
 * managed methods themselves call back into the Java implementation through the class's
 * JniPeerMembers table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Interstitial
{
    /// <java-name>com/cybetor/sdk/adocean/internal/interstitial/InterstitialAdActivity</java-name>
    [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/interstitial/InterstitialAdActivity", DoNotGenerateAcw=true)]
    public class InterstitialAdActivity : global::Android.App.Activity, global::Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterface
    {
        /// <summary>
        /// Shared lookup table; every Invoke* call below resolves its "name.signature" string
        /// through it.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/interstitial/InterstitialAdActivity", typeof (InterstitialAdActivity));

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
        /// Used when Android or Java creates the activity first and the runtime only needs a
        /// managed wrapper around it.
        /// </summary>
        protected InterstitialAdActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/constructor[@name='InterstitialAdActivity' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe InterstitialAdActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Activities are normally created by Android, in which case the handle is already set
            // and no new Java object must be made here.
            if (Handle != IntPtr.Zero)
                return;

            // Same create, attach, construct sequence as the other bindings; a subclass type gets
            // its own Java class instance.
            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the delegate that lets Java call the managed getRootLayout; it is filled on
        /// first use by the handler below.
        /// </summary>
        static Delegate cb_getRootLayout;
        #pragma warning disable 0169
        /// <summary>
        /// Called by name, as given in the Register attribute, when the Java method is bound; the
        /// null check means the delegate is created only once for as long as the field keeps it.
        /// </summary>
        static Delegate GetGetRootLayoutHandler ()
        {
            if (cb_getRootLayout == null)
                cb_getRootLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRootLayout);
            return cb_getRootLayout;
        }

        /// <summary>
        /// Entry point when Java calls getRootLayout on an instance whose managed type overrides
        /// RootLayout.
        /// </summary>
        static IntPtr n_GetRootLayout (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference to the Java object belongs to the JNI caller and
            // must not be freed by the wrapper.
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a fresh local reference for the Java caller to own; a null layout becomes a
            // Java null.
            return JNIEnv.ToLocalJniHandle (__this.RootLayout);
        }
#pragma warning restore 0169

        public virtual unsafe global::Android.Widget.FrameLayout RootLayout {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='getRootLayout' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getRootLayout", "()Landroid/widget/FrameLayout;", "GetGetRootLayoutHandler")]
            get {
                try {
                    // Calls the Java getter and takes ownership of the returned local reference
                    // while wrapping it as a FrameLayout.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRootLayout.()Landroid/widget/FrameLayout;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for closeWidget; same lazy set-up as cb_getRootLayout.
        /// </summary>
        static Delegate cb_closeWidget;
        #pragma warning disable 0169
        static Delegate GetCloseWidgetHandler ()
        {
            if (cb_closeWidget == null)
                cb_closeWidget = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseWidget);
            return cb_closeWidget;
        }

        /// <summary>
        /// Forwards a Java call to closeWidget to the managed virtual method, so a managed override
        /// replaces the Java behavior for that call.
        /// </summary>
        static void n_CloseWidget (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseWidget ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='closeWidget' and count(parameter)=0]"
        [global::Android.Runtime.Register ("closeWidget", "()V", "GetCloseWidgetHandler")]
        public virtual unsafe void CloseWidget ()
        {
            try {
                // No arguments, so null stands in for the argument array; the Java implementation
                // runs here.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("closeWidget.()V", this, null);
            } finally {
            }
        }

        static Delegate cb_getDipSize_I;
        #pragma warning disable 0169
        static Delegate GetGetDipSize_IHandler ()
        {
            if (cb_getDipSize_I == null)
                cb_getDipSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetDipSize_I);
            return cb_getDipSize_I;
        }

        /// <summary>
        /// The int argument and result pass through unchanged, since JNI ints map directly to C#
        /// int.
        /// </summary>
        static int n_GetDipSize_I (IntPtr jnienv, IntPtr native__this, int argSize)
        {
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetDipSize (argSize);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='getDipSize' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("getDipSize", "(I)I", "GetGetDipSize_IHandler")]
        public virtual unsafe int GetDipSize (int argSize)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (argSize);
                // The integer the Java getDipSize returns is handed back unchanged; the conversion
                // itself is done in Java.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDipSize.(I)I", this, __args);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for onCreate, named after the JNI parameter type android.os.Bundle.
        /// </summary>
        static Delegate cb_onCreate_Landroid_os_Bundle_;
        #pragma warning disable 0169
        static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
        {
            if (cb_onCreate_Landroid_os_Bundle_ == null)
                cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
            return cb_onCreate_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Called by Java during the activity's creation when the managed override is bound.
        /// </summary>
        static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icicle)
        {
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bundle may be a null handle, for example on a first launch with no saved state,
            // and the wrapper then becomes null.
            global::Android.OS.Bundle icicle = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_icicle, JniHandleOwnership.DoNotTransfer);
            __this.OnCreate (icicle);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
        [global::Android.Runtime.Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
        public virtual unsafe void OnCreate (global::Android.OS.Bundle icicle)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null bundle is passed to Java as a null reference.
                __args [0] = new JniArgumentValue ((icicle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icicle).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onCreate.(Landroid/os/Bundle;)V", this, __args);
            } finally {
                // Keeps the bundle wrapper alive until the Java call has finished with its handle.
                global::System.GC.KeepAlive (icicle);
            }
        }

        /// <summary>
        /// Delegate cache for openUrl with a String parameter.
        /// </summary>
        static Delegate cb_openUrl_Ljava_lang_String_;
        #pragma warning disable 0169
        static Delegate GetOpenUrl_Ljava_lang_String_Handler ()
        {
            if (cb_openUrl_Ljava_lang_String_ == null)
                cb_openUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OpenUrl_Ljava_lang_String_);
            return cb_openUrl_Ljava_lang_String_;
        }

        static void n_OpenUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
        {
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string to a managed string without taking over the caller's
            // reference.
            string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            __this.OpenUrl (url);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='openUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("openUrl", "(Ljava/lang/String;)V", "GetOpenUrl_Ljava_lang_String_Handler")]
        public virtual unsafe void OpenUrl (string url)
        {
            // Temporary Java string for the call; it is deleted in the finally block whether or
            // not the call throws.
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_url);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("openUrl.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Delegate cache for setOrientationProperties; the long name encodes the parameter type
        /// MraidController.OrientationProperties.
        /// </summary>
        static Delegate cb_setOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_;
        #pragma warning disable 0169
        static Delegate GetSetOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_Handler ()
        {
            if (cb_setOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_ == null)
                cb_setOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_);
            return cb_setOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_;
        }

        static void n_SetOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orientationProperties)
        {
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming properties object without taking its reference, which stays owned
            // by the Java caller.
            global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.OrientationProperties orientationProperties = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.OrientationProperties> (native_orientationProperties, JniHandleOwnership.DoNotTransfer);
            __this.SetOrientationProperties (orientationProperties);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='setOrientationProperties' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.adocean.internal.mraid.MraidController.OrientationProperties']]"
        [global::Android.Runtime.Register ("setOrientationProperties", "(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties;)V", "GetSetOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_Handler")]
        public virtual unsafe void SetOrientationProperties (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.OrientationProperties orientationProperties)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null properties object is forwarded as Java null; the call is not rejected
                // here.
                __args [0] = new JniArgumentValue ((orientationProperties == null) ? IntPtr.Zero : orientationProperties.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOrientationProperties.(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties;)V", this, __args);
            } finally {
                // Keeps the properties wrapper reachable for the length of the Java call.
                global::System.GC.KeepAlive (orientationProperties);
            }
        }

        /// <summary>
        /// Delegate cache for useCustomClose, whose Z suffix is the JNI code for boolean.
        /// </summary>
        static Delegate cb_useCustomClose_Z;
        #pragma warning disable 0169
        static Delegate GetUseCustomClose_ZHandler ()
        {
            if (cb_useCustomClose_Z == null)
                cb_useCustomClose_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UseCustomClose_Z);
            return cb_useCustomClose_Z;
        }

        /// <summary>
        /// Receives the flag from Java and passes it to the managed virtual method, so a subclass
        /// can override the handling.
        /// </summary>
        static void n_UseCustomClose_Z (IntPtr jnienv, IntPtr native__this, bool customClose)
        {
            global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UseCustomClose (customClose);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.interstitial']/class[@name='InterstitialAdActivity']/method[@name='useCustomClose' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register ("useCustomClose", "(Z)V", "GetUseCustomClose_ZHandler")]
        public virtual unsafe void UseCustomClose (bool customClose)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The boolean is passed as a JNI boolean value with no further conversion.
                __args [0] = new JniArgumentValue (customClose);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("useCustomClose.(Z)V", this, __args);
            } finally {
            }
        }

        /// <java-name>AD_DATA_INTENT_EXTRA</java-name>
        [global::Android.Runtime.Register ("AD_DATA_INTENT_EXTRA")]
        public const string AdDataIntentExtra = (string) "ad_data";

        /// <java-name>AD_LAYER_TYPE</java-name>
        [global::Android.Runtime.Register ("AD_LAYER_TYPE")]
        public const string AdLayerType = (string) "ad_layer_type";

        /// <java-name>FINISH_ACTIVITY_ACTION</java-name>
        [global::Android.Runtime.Register ("FINISH_ACTIVITY_ACTION")]
        public const string FinishActivityAction = (string) "finish_intersitial_ad_activity";

        /// <java-name>TYPE_INTERSTITIAL</java-name>
        [global::Android.Runtime.Register ("TYPE_INTERSTITIAL")]
        public const int TypeInterstitial = 1;

        /// <java-name>TYPE_UNKNOWN</java-name>
        [global::Android.Runtime.Register ("TYPE_UNKNOWN")]
        public const int TypeUnknown = 0;
    }
}
