/*
 * Exposes a Java stream-event settings class to .NET as an abstract managed peer with five
 * properties (AutoPlay, ListID, Quality, Resolution, Volume), each forwarding get and set to the
 * matching Java getter and setter over JNI. Calls run both ways. Managed accessors invoke the Java
 * virtual methods by looking up "name.signature" keys in the shared _members table. The static n_*
 * callbacks, handed to the runtime through the lazily cached cb_* delegates named in each Register
 * attribute, let Java reach managed overrides. EventDataInvoker is the concrete type used to wrap
 * Java instances, since EventData itself is abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Stream {
	/// <java-name>
	/// com/cybetor/sdk/stream/EventData
	/// </java-name>
	[global::Android.Runtime.Register ("com/cybetor/sdk/stream/EventData", DoNotGenerateAcw=true)]
	public abstract class EventData : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {
		/// <summary>
		/// JNI class handle of the Java type, read from _members; EventProgramData hides it with
		/// its own.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type this binding level
		/// stands for, which the runtime consults when resolving calls on instances of derived
		/// types.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Holds the Java class name and caches its class and method IDs; every accessor and
		/// constructor below resolves its Java method through this table.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/cybetor/sdk/stream/EventData", typeof (EventData));

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes over
		/// releasing that reference or leaves it with the caller.
		/// </summary>
		protected EventData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{}


		/// <summary>
		/// Callback delegates stay null until a Get*Handler method first creates them, then are
		/// reused for every later request.
		/// </summary>
		static Delegate cb_getAutoPlay;
		static Delegate cb_setAutoPlay_Ljava_lang_Boolean_;
		static Delegate cb_getListID;
		static Delegate cb_setListID_Ljava_lang_String_;
		static Delegate cb_getQuality;
		static Delegate cb_setQuality_Ljava_lang_String_;
		static Delegate cb_getResolution;
		static Delegate cb_setResolution_Ljava_lang_String_;
		static Delegate cb_getVolume;
		static Delegate cb_setVolume_Ljava_lang_Integer_;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EventData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and the runtime is building this peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than EventData lets a managed subclass get a
				// Java object of its own matching class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The peer takes ownership of the returned local reference; binding it before
				// FinishCreateInstance means the mapping exists when the Java ()V constructor
				// completes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named by the getter's Register attribute; Java uses the delegate it returns to call into
		/// a managed override of AutoPlay, and it is built only once.
		/// </summary>
		static Delegate GetGetAutoPlayHandler ()
		{
			if (cb_getAutoPlay == null)
				cb_getAutoPlay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoPlay);
			return cb_getAutoPlay;
		}

		/// <summary>
		/// Looks up the managed peer for the Java "this" without taking ownership, reads AutoPlay
		/// (possibly an override) and returns a fresh local reference for Java as the result.
		/// </summary>
		static IntPtr n_GetAutoPlay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AutoPlay);
		}

		static Delegate GetSetAutoPlay_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setAutoPlay_Ljava_lang_Boolean_ == null)
				cb_setAutoPlay_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutoPlay_Ljava_lang_Boolean_);
			return cb_setAutoPlay_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Both incoming handles belong to the Java caller, so they are wrapped with DoNotTransfer
		/// and are not released here.
		/// </summary>
		static void n_SetAutoPlay_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_autoPlay)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean autoPlay = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_autoPlay, JniHandleOwnership.DoNotTransfer);
			__this.AutoPlay = autoPlay;
		}

		/// <summary>
		/// Uses a Java Boolean object rather than bool, so an unset (null) value can round-trip to
		/// and from Java.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean AutoPlay {
			[Register ("getAutoPlay", "()Ljava/lang/Boolean;", "GetGetAutoPlayHandler")]
			get {
				const string __id = "getAutoPlay.()Ljava/lang/Boolean;";

				try {
					// The call is virtual, so a Java subclass override of getAutoPlay is the one
					// that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over and release the local reference
					// returned by Java.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAutoPlay", "(Ljava/lang/Boolean;)V", "GetSetAutoPlay_Ljava_lang_Boolean_Handler")]
			set {
				const string __id = "setAutoPlay.(Ljava/lang/Boolean;)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as the AutoPlay handlers, for the ListID getter.
		/// </summary>
		static Delegate GetGetListIDHandler ()
		{
			if (cb_getListID == null)
				cb_getListID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListID);
			return cb_getListID;
		}

		static IntPtr n_GetListID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed value; the returned local reference
			// becomes Java's return value.
			return JNIEnv.NewString (__this.ListID);
		}

		static Delegate GetSetListID_Ljava_lang_String_Handler ()
		{
			if (cb_setListID_Ljava_lang_String_ == null)
				cb_setListID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListID_Ljava_lang_String_);
			return cb_setListID_Ljava_lang_String_;
		}

		static void n_SetListID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listID)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string; the reference stays owned by the Java
			// caller.
			string listID = JNIEnv.GetString (native_listID, JniHandleOwnership.DoNotTransfer);
			__this.ListID = listID;
		}

		public virtual unsafe string ListID {
			[Register ("getListID", "()Ljava/lang/String;", "GetGetListIDHandler")]
			get {
				const string __id = "getListID.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the text and, with TransferLocalRef, releases the returned
					// local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setListID", "(Ljava/lang/String;)V", "GetSetListID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setListID.(Ljava/lang/String;)V";
				// The Java string is created before the try, so the finally block always has a
				// reference to delete.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local reference even if the Java call throws, so repeated sets
					// do not build up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Quality follows the ListID string pattern exactly, in both directions.
		/// </summary>
		static Delegate GetGetQualityHandler ()
		{
			if (cb_getQuality == null)
				cb_getQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQuality);
			return cb_getQuality;
		}

		static IntPtr n_GetQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Quality);
		}

		static Delegate GetSetQuality_Ljava_lang_String_Handler ()
		{
			if (cb_setQuality_Ljava_lang_String_ == null)
				cb_setQuality_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQuality_Ljava_lang_String_);
			return cb_setQuality_Ljava_lang_String_;
		}

		static void n_SetQuality_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_quality)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string quality = JNIEnv.GetString (native_quality, JniHandleOwnership.DoNotTransfer);
			__this.Quality = quality;
		}

		public virtual unsafe string Quality {
			[Register ("getQuality", "()Ljava/lang/String;", "GetGetQualityHandler")]
			get {
				const string __id = "getQuality.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setQuality", "(Ljava/lang/String;)V", "GetSetQuality_Ljava_lang_String_Handler")]
			set {
				const string __id = "setQuality.(Ljava/lang/String;)V";
				// Each set makes a new Java string that is freed in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Resolution follows the same string pattern as ListID and Quality.
		/// </summary>
		static Delegate GetGetResolutionHandler ()
		{
			if (cb_getResolution == null)
				cb_getResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResolution);
			return cb_getResolution;
		}

		static IntPtr n_GetResolution (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Resolution);
		}

		static Delegate GetSetResolution_Ljava_lang_String_Handler ()
		{
			if (cb_setResolution_Ljava_lang_String_ == null)
				cb_setResolution_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResolution_Ljava_lang_String_);
			return cb_setResolution_Ljava_lang_String_;
		}

		static void n_SetResolution_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resolution)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string resolution = JNIEnv.GetString (native_resolution, JniHandleOwnership.DoNotTransfer);
			__this.Resolution = resolution;
		}

		public virtual unsafe string Resolution {
			[Register ("getResolution", "()Ljava/lang/String;", "GetGetResolutionHandler")]
			get {
				const string __id = "getResolution.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResolution", "(Ljava/lang/String;)V", "GetSetResolution_Ljava_lang_String_Handler")]
			set {
				const string __id = "setResolution.(Ljava/lang/String;)V";
				// As in the other string setters, the temporary Java string lives only for the
				// length of the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Volume follows the AutoPlay object pattern, with Java Integer in place of Boolean.
		/// </summary>
		static Delegate GetGetVolumeHandler ()
		{
			if (cb_getVolume == null)
				cb_getVolume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVolume);
			return cb_getVolume;
		}

		static IntPtr n_GetVolume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Volume);
		}

		static Delegate GetSetVolume_Ljava_lang_Integer_Handler ()
		{
			if (cb_setVolume_Ljava_lang_Integer_ == null)
				cb_setVolume_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVolume_Ljava_lang_Integer_);
			return cb_setVolume_Ljava_lang_Integer_;
		}

		static void n_SetVolume_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_volume)
		{
			global::Com.VelvaZa.Stream.EventData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer volume = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_volume, JniHandleOwnership.DoNotTransfer);
			__this.Volume = volume;
		}

		/// <summary>
		/// A Java Integer rather than int, so null can stand for no value.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer Volume {
			[Register ("getVolume", "()Ljava/lang/Integer;", "GetGetVolumeHandler")]
			get {
				const string __id = "getVolume.()Ljava/lang/Integer;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setVolume", "(Ljava/lang/Integer;)V", "GetSetVolume_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setVolume.(Ljava/lang/Integer;)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Integer is passed to Java as a zero handle, that is, as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

	}

	[global::Android.Runtime.Register ("com/cybetor/sdk/stream/EventData", DoNotGenerateAcw=true)]
	internal class EventDataInvoker : EventData {

		public EventDataInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Hides the base _members with a table keyed to the same Java class name but bound to
		/// EventDataInvoker as the managed peer type.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/cybetor/sdk/stream/EventData", typeof (EventDataInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
