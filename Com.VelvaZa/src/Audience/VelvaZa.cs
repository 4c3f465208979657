/*
 * Wraps three Java classes so C# code can drive them: BaseConfig carries buffer size, buffering
 * timeout, host, script identifier and extra-parameter settings; AudienceConfig adds a flush
 * interval, buffered and power-saving flags and a static Singleton; AudienceEvent is built from an
 * Android Context and offers static buffer-flush and last-send calls. Each getter or setter turns
 * its arguments into JNI values, calls the Java method of the same name and signature through its
 * class's JniPeerMembers table, and turns the result back into a managed value. Each virtual
 * member also has a cached delegate and an n_ callback, which let Java calls reach a managed
 * override. The settings themselves live in the Java objects, not in these wrappers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.VelvaZa.Audience {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='AudienceConfig']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/audience/AudienceConfig", DoNotGenerateAcw=true)]
	public class AudienceConfig : global::Com.VelvaZa.Audience.BaseConfig {

		/// <summary>
		/// Typed as a boxed java.lang.Integer, so the interval can be absent. A null value is sent
		/// as a zero handle, which is Java null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer BufferFlushInterval {
			[Register ("getBufferFlushInterval", "()Ljava/lang/Integer;", "GetGetBufferFlushIntervalHandler")]
			get {
				// The key is the method name plus its JNI signature. The member table looks up the
				// method ID under this key and caches it, so a wrong key fails when the call runs,
				// not when the code is built.
				const string __id = "getBufferFlushInterval.()Ljava/lang/Integer;";
				try {
					// The call is virtual when this object's type is the bound type itself. For a
					// managed subclass it calls this Java class's method non-virtually, so an
					// override that calls base does not loop back into itself through Java.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject returns the managed peer for the Java object and takes over the
					// local reference the call returned. A Java null comes back as null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBufferFlushInterval", "(Ljava/lang/Integer;)V", "GetSetBufferFlushInterval_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setBufferFlushInterval.(Ljava/lang/Integer;)V";
				try {
					// A one-slot argument buffer on the stack. It only has to live for this single
					// call, so it needs no heap allocation.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Integer's managed wrapper reachable until the call has returned,
					// so the handle passed in the argument stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Held in a static field so the delegate stays reachable while Java's native method
		/// registration points at it, and so it is reused rather than rebuilt.
		/// </summary>
		static Delegate cb_getBufferFlushInterval;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute. The runtime calls it for the native
		/// callback when a managed subclass overrides BufferFlushInterval.
		/// </summary>
		static Delegate GetGetBufferFlushIntervalHandler ()
		{
			if (cb_getBufferFlushInterval == null)
				cb_getBufferFlushInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBufferFlushInterval);
			return cb_getBufferFlushInterval;
		}

		/// <summary>
		/// Runs when Java calls getBufferFlushInterval on an object whose managed class overrides
		/// it. It finds the managed peer, reads the property virtually, and returns a new local
		/// reference to Java.
		/// </summary>
		static IntPtr n_GetBufferFlushInterval (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the calling JNI frame, which frees it
			// when the native method returns.
			global::Com.VelvaZa.Audience.AudienceConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BufferFlushInterval);
		}

		static Delegate cb_setBufferFlushInterval_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetBufferFlushInterval_Ljava_lang_Integer_Handler ()
		{
			if (cb_setBufferFlushInterval_Ljava_lang_Integer_ == null)
				cb_setBufferFlushInterval_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBufferFlushInterval_Ljava_lang_Integer_);
			return cb_setBufferFlushInterval_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-managed path for the setter. The incoming Integer reference is only borrowed,
		/// and a zero handle reaches the property as null.
		/// </summary>
		static void n_SetBufferFlushInterval_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sec)
		{
			global::Com.VelvaZa.Audience.AudienceConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer sec = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_sec, JniHandleOwnership.DoNotTransfer);
			__this.BufferFlushInterval = sec;
		}

		/// <summary>
		/// A primitive boolean is passed by value, so unlike BufferFlushInterval it needs no
		/// KeepAlive and no reference cleanup.
		/// </summary>
		public virtual unsafe bool BufferedMode {
			[Register ("getBufferedMode", "()Z", "GetGetBufferedModeHandler")]
			get {
				const string __id = "getBufferedMode.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setBufferedMode", "(Z)V", "GetSetBufferedMode_ZHandler")]
			set {
				const string __id = "setBufferedMode.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBufferedMode;
#pragma warning disable 0169
		static Delegate GetGetBufferedModeHandler ()
		{
			if (cb_getBufferedMode == null)
				cb_getBufferedMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBufferedMode);
			return cb_getBufferedMode;
		}

		/// <summary>
		/// Returns the override's value directly, because a jboolean needs no handle conversion.
		/// </summary>
		static bool n_GetBufferedMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.AudienceConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferedMode;
		}

		static Delegate cb_setBufferedMode_Z;
#pragma warning disable 0169
		static Delegate GetSetBufferedMode_ZHandler ()
		{
			if (cb_setBufferedMode_Z == null)
				cb_setBufferedMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBufferedMode_Z);
			return cb_setBufferedMode_Z;
		}

		/// <summary>
		/// active arrives as a plain bool and is assigned through the virtual property, so a
		/// managed override sees the value that Java set.
		/// </summary>
		static void n_SetBufferedMode_Z (IntPtr jnienv, IntPtr native__this, bool active)
		{
			global::Com.VelvaZa.Audience.AudienceConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BufferedMode = active;
		}

		/// <summary>
		/// Has the same shape as BufferedMode but uses getPowerSavingMode and setPowerSavingMode.
		/// The two flags are separate Java calls, and this wrapper links them in no way.
		/// </summary>
		public virtual unsafe bool PowerSavingMode {
			[Register ("getPowerSavingMode", "()Z", "GetGetPowerSavingModeHandler")]
			get {
				const string __id = "getPowerSavingMode.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setPowerSavingMode", "(Z)V", "GetSetPowerSavingMode_ZHandler")]
			set {
				const string __id = "setPowerSavingMode.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getPowerSavingMode;
#pragma warning disable 0169
		static Delegate GetGetPowerSavingModeHandler ()
		{
			if (cb_getPowerSavingMode == null)
				cb_getPowerSavingMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPowerSavingMode);
			return cb_getPowerSavingMode;
		}

		static bool n_GetPowerSavingMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.AudienceConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PowerSavingMode;
		}

		static Delegate cb_setPowerSavingMode_Z;
#pragma warning disable 0169
		static Delegate GetSetPowerSavingMode_ZHandler ()
		{
			if (cb_setPowerSavingMode_Z == null)
				cb_setPowerSavingMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPowerSavingMode_Z);
			return cb_setPowerSavingMode_Z;
		}

		/// <summary>
		/// Forwards a Java-side call of setPowerSavingMode to the managed override of the property.
		/// </summary>
		static void n_SetPowerSavingMode_Z (IntPtr jnienv, IntPtr native__this, bool active)
		{
			global::Com.VelvaZa.Audience.AudienceConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerSavingMode = active;
		}

		/// <summary>
		/// One member table per Java class, so method and field IDs resolve against
		/// com/cybetor/sdk/audience/AudienceConfig and not against BaseConfig.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cybetor/sdk/audience/AudienceConfig", typeof (AudienceConfig));
		/// <summary>
		/// `new` hides BaseConfig.class_ref, so code that refers to this class gets the
		/// AudienceConfig Java class and not the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table whenever it needs the peer's Java class, for
		/// example to choose between virtual and non-virtual calls.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports which Java class and managed type this wrapper
		/// binds. The runtime compares these with an object's actual type when it decides how to
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Calls the static Java getSingleton on every read, and nothing is cached here. GetObject
		/// reuses an existing peer for the same Java object, so repeated reads normally yield the
		/// same managed instance.
		/// </summary>
		public static unsafe global::Com.VelvaZa.Audience.AudienceConfig Singleton {
			[Register ("getSingleton", "()Lcom/cybetor/sdk/audience/AudienceConfig;", "GetGetSingletonHandler")]
			get {
				const string __id = "getSingleton.()Lcom/cybetor/sdk/audience/AudienceConfig;";
				try {
					// A static call passes no instance, so no choice between virtual and
					// non-virtual dispatch arises.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, taking or borrowing its
		/// reference as transfer says. It creates no Java object.
		/// </summary>
		protected AudienceConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='AudienceEvent']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/audience/AudienceEvent", DoNotGenerateAcw=true)]
	public class AudienceEvent : global::Com.VelvaZa.Audience.BaseEvent {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='AudienceEvent']/constructor[@name='AudienceEvent' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AudienceEvent (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the runtime is activating this managed object for a Java
			// instance that already exists, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a zero handle, which is Java null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// GetType() gives a managed subclass a Java object of its own registered type.
				// Start and Finish bracket SetHandle, so this peer owns the new reference before
				// construction completes.
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// TransferLocalRef hands the local reference to the peer, which keeps its own
				// reference to the object.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the Context wrapper alive until the constructor call has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='AudienceEvent']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lcom/cybetor/sdk/audience/BaseConfig;", "GetAHandler")]
		protected override unsafe global::Com.VelvaZa.Audience.BaseConfig A ()
		{
			// Calls the Java instance method a, declared to return a BaseConfig. GetObject chooses
			// the managed wrapper from the returned object's Java class, so the result may be a
			// more derived bound type such as AudienceConfig.
			const string __id = "a.()Lcom/cybetor/sdk/audience/BaseConfig;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_A);
			return cb_a;
		}

		/// <summary>
		/// Lets a Java call of a reach a managed override of A. The returned config goes back to
		/// Java as a new local reference that belongs to the JNI caller.
		/// </summary>
		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.AudienceEvent __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.AudienceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.A ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='AudienceEvent']/method[@name='flushBuffer' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("flushBuffer", "(Z)V", "")]
		public static unsafe void FlushBuffer (bool force)
		{
			// Static, so no AudienceEvent instance is needed. force is passed through unchanged,
			// and its effect is decided by the Java method.
			const string __id = "flushBuffer.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (force);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='AudienceEvent']/method[@name='lastSendTS' and count(parameter)=0]"
		[Register ("lastSendTS", "()J", "")]
		public static unsafe long LastSendTS ()
		{
			// Returns the Java long unchanged. This wrapper applies no unit conversion and no
			// offset.
			const string __id = "lastSendTS.()J";
			try {
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// The static calls and the Context constructor above all resolve their IDs in this table,
		/// against AudienceEvent's Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cybetor/sdk/audience/AudienceEvent", typeof (AudienceEvent));
		internal static new IntPtr class_ref {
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
		/// Wraps an AudienceEvent that already exists in Java, for example one returned from a Java
		/// call, and creates no new object.
		/// </summary>
		protected AudienceEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/audience/BaseConfig", DoNotGenerateAcw=true)]
	public abstract class BaseConfig : global::Java.Lang.Object {
		/// <summary>
		/// There is no range check here: any int, including zero or a negative value, reaches
		/// Java's setBufferSize unchanged.
		/// </summary>
		public virtual unsafe int BufferSize {
			[Register ("getBufferSize", "()I", "GetGetBufferSizeHandler")]
			get {
				const string __id = "getBufferSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setBufferSize", "(I)V", "GetSetBufferSize_IHandler")]
			set {
				const string __id = "setBufferSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBufferSize;
#pragma warning disable 0169
		static Delegate GetGetBufferSizeHandler ()
		{
			if (cb_getBufferSize == null)
				cb_getBufferSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBufferSize);
			return cb_getBufferSize;
		}

		/// <summary>
		/// Java-to-managed path for getBufferSize. An int needs no handle conversion, so the value
		/// is returned as is.
		/// </summary>
		static int n_GetBufferSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferSize;
		}

		static Delegate cb_setBufferSize_I;
#pragma warning disable 0169
		static Delegate GetSetBufferSize_IHandler ()
		{
			if (cb_setBufferSize_I == null)
				cb_setBufferSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBufferSize_I);
			return cb_setBufferSize_I;
		}

		static void n_SetBufferSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BufferSize = size;
		}

		/// <summary>
		/// The Java setter's parameter is named timeoutSec (see n_SetBufferingTimeout_I). The
		/// wrapper passes the int through with no conversion or check.
		/// </summary>
		public virtual unsafe int BufferingTimeout {
			[Register ("getBufferingTimeout", "()I", "GetGetBufferingTimeoutHandler")]
			get {
				const string __id = "getBufferingTimeout.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setBufferingTimeout", "(I)V", "GetSetBufferingTimeout_IHandler")]
			set {
				const string __id = "setBufferingTimeout.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBufferingTimeout;
#pragma warning disable 0169
		static Delegate GetGetBufferingTimeoutHandler ()
		{
			if (cb_getBufferingTimeout == null)
				cb_getBufferingTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBufferingTimeout);
			return cb_getBufferingTimeout;
		}

		static int n_GetBufferingTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferingTimeout;
		}

		static Delegate cb_setBufferingTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetBufferingTimeout_IHandler ()
		{
			if (cb_setBufferingTimeout_I == null)
				cb_setBufferingTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBufferingTimeout_I);
			return cb_setBufferingTimeout_I;
		}

		static void n_SetBufferingTimeout_I (IntPtr jnienv, IntPtr native__this, int timeoutSec)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BufferingTimeout = timeoutSec;
		}

		/// <summary>
		/// Marshals between IDictionary&lt;string, string&gt; and java.util.Map. FromJniHandle
		/// takes over the local reference the getter receives.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ExtraParameters {
			[Register ("getExtraParameters", "()Ljava/util/Map;", "GetGetExtraParametersHandler")]
			get {
				const string __id = "getExtraParameters.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setExtraParameters", "(Ljava/util/Map;)V", "GetSetExtraParameters_Ljava_util_Map_Handler")]
			set {
				const string __id = "setExtraParameters.(Ljava/util/Map;)V";
				// The conversion happens before the try, so the finally deletes exactly the local
				// reference created here, even if the Java call throws.
				IntPtr native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_params);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference frees only this call's handle. Any reference
					// the Java setter stored keeps the map alive.
					JNIEnv.DeleteLocalRef (native_params);
				}
			}
		}

		static Delegate cb_getExtraParameters;
#pragma warning disable 0169
		static Delegate GetGetExtraParametersHandler ()
		{
			if (cb_getExtraParameters == null)
				cb_getExtraParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtraParameters);
			return cb_getExtraParameters;
		}

		/// <summary>
		/// Turns the override's managed dictionary back into a Java Map reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetExtraParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ExtraParameters);
		}

		static Delegate cb_setExtraParameters_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetExtraParameters_Ljava_util_Map_Handler ()
		{
			if (cb_setExtraParameters_Ljava_util_Map_ == null)
				cb_setExtraParameters_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtraParameters_Ljava_util_Map_);
			return cb_setExtraParameters_Ljava_util_Map_;
		}

		static void n_SetExtraParameters_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Map reference is borrowed from the JNI frame, so the wrapper must not delete it.
			global::System.Collections.Generic.IDictionary<string, string> _params = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native__params, JniHandleOwnership.DoNotTransfer);
			__this.ExtraParameters = _params;
		}

		public virtual unsafe string HitCollectorHost {
			[Register ("getHitCollectorHost", "()Ljava/lang/String;", "GetGetHitCollectorHostHandler")]
			get {
				const string __id = "getHitCollectorHost.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string and releases the
					// local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setHitCollectorHost", "(Ljava/lang/String;)V", "GetSetHitCollectorHost_Ljava_lang_String_Handler")]
			set {
				const string __id = "setHitCollectorHost.(Ljava/lang/String;)V";
				// NewString creates a Java string local reference for the argument. The finally
				// deletes it even when the call throws.
				IntPtr native_host = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_host);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_host);
				}
			}
		}

		static Delegate cb_getHitCollectorHost;
#pragma warning disable 0169
		static Delegate GetGetHitCollectorHostHandler ()
		{
			if (cb_getHitCollectorHost == null)
				cb_getHitCollectorHost = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHitCollectorHost);
			return cb_getHitCollectorHost;
		}

		static IntPtr n_GetHitCollectorHost (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the override's value, and the Java caller owns
			// it.
			return JNIEnv.NewString (__this.HitCollectorHost);
		}

		static Delegate cb_setHitCollectorHost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHitCollectorHost_Ljava_lang_String_Handler ()
		{
			if (cb_setHitCollectorHost_Ljava_lang_String_ == null)
				cb_setHitCollectorHost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHitCollectorHost_Ljava_lang_String_);
			return cb_setHitCollectorHost_Ljava_lang_String_;
		}

		static void n_SetHitCollectorHost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_host)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string host = JNIEnv.GetString (native_host, JniHandleOwnership.DoNotTransfer);
			__this.HitCollectorHost = host;
		}

		/// <summary>
		/// Marshaled exactly like HitCollectorHost, through its own Java getter and setter.
		/// </summary>
		public virtual unsafe string ScriptIdentifier {
			[Register ("getScriptIdentifier", "()Ljava/lang/String;", "GetGetScriptIdentifierHandler")]
			get {
				const string __id = "getScriptIdentifier.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setScriptIdentifier", "(Ljava/lang/String;)V", "GetSetScriptIdentifier_Ljava_lang_String_Handler")]
			set {
				const string __id = "setScriptIdentifier.(Ljava/lang/String;)V";
				IntPtr native_scriptID = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_scriptID);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_scriptID);
				}
			}
		}

		static Delegate cb_getScriptIdentifier;
#pragma warning disable 0169
		static Delegate GetGetScriptIdentifierHandler ()
		{
			if (cb_getScriptIdentifier == null)
				cb_getScriptIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScriptIdentifier);
			return cb_getScriptIdentifier;
		}

		static IntPtr n_GetScriptIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the overridden ScriptIdentifier.
			return JNIEnv.NewString (__this.ScriptIdentifier);
		}

		static Delegate cb_setScriptIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScriptIdentifier_Ljava_lang_String_Handler ()
		{
			if (cb_setScriptIdentifier_Ljava_lang_String_ == null)
				cb_setScriptIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScriptIdentifier_Ljava_lang_String_);
			return cb_setScriptIdentifier_Ljava_lang_String_;
		}

		static void n_SetScriptIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scriptID)
		{
			global::Com.VelvaZa.Audience.BaseConfig __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string scriptID = JNIEnv.GetString (native_scriptID, JniHandleOwnership.DoNotTransfer);
			__this.ScriptIdentifier = scriptID;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']/field[@name='a']"
		[Register ("a")]
		protected string A {
			// Reads the Java instance field a of type String directly, not through any Java
			// method. The key is the field name plus the type signature.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("a.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Each set creates a new Java string. Its local reference is deleted after the
				// store, while the field keeps its own reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("a.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']/field[@name='b']"
		[Register ("b")]
		protected string B {
			// Uses the same direct field access as A, against the String field b.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("b.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("b.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']/field[@name='c']"
		[Register ("c")]
		protected global::System.Collections.IDictionary C {
			// Exposed as a non-generic IDictionary, so keys and values come back as untyped
			// objects.
			get {
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("c.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts the dictionary to a Map local reference, which is deleted once the
				// field holds the object.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("c.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']/field[@name='d']"
		[Register ("d")]
		protected int D {
			get {
				// The int field is read by value through the signature I, so no references are
				// created or freed.
				var __v = _members.InstanceFields.GetInt32Value ("d.I", this);
				return __v;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("d.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']/field[@name='e']"
		[Register ("e")]
		protected int E {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("e.I", this);
				return __v;
			}
			// Writes the int field e by value. Like D, it bypasses any Java setter.
			set {
				try {
					_members.InstanceFields.SetValue ("e.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseConfig']/constructor[@name='BaseConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// BaseConfig is abstract, so this runs only as part of a subclass constructor. A
			// nonzero handle means an existing Java object is being activated, and no new one
			// should be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// With no arguments, null stands in for the argument buffer. GetType() gives a
				// managed subclass a Java object of its own registered type.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Every BaseConfig member resolves its IDs against this Java class, where the member is
		/// declared, even when the call is made on an AudienceConfig.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/cybetor/sdk/audience/BaseConfig", typeof (BaseConfig));
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java BaseConfig reference. This is how returned objects, such as the
		/// result of AudienceEvent's A, become managed peers.
		/// </summary>
		protected BaseConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
