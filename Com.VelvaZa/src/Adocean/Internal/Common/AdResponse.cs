/*
 * Wraps a Java ad-data object so managed code can read and write its fields through JNI, and lets
 * Java call back into managed overrides of those members. Each managed property or method forwards
 * to the Java method of the same name through the shared _members lookup, turning .NET strings
 * into Java strings and back and releasing any local references it creates. In the other
 * direction, each static n_ function is the entry point Java uses when a managed subclass
 * overrides a member: it resolves the managed peer for the Java object, then calls the virtual
 * managed member. Each n_ function is reached through a lazily created, cached delegate whose
 * getter is named in the member's Register attribute. The class also declares Java serializability
 * by implementing the Java ISerializable marker interface.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Common {
	/// <summary>
	/// <para>Implementation of ad wrapper class to hold ad information.</para>
	/// </summary>
	/// <java-name>
	/// com/cybetor/sdk/adocean/internal/common/AdResponse
	/// </java-name>
	[global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/common/AdResponse", DoNotGenerateAcw=true)]
	public class AdResponse : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// JNI class handle for the bound Java type, taken from the shared _members lookup; it is
		/// valid for as long as that lookup holds its class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the member table for this class, so base-class plumbing
		/// resolves methods against the right Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares this JNI class handle with the runtime class of an instance to
		/// choose how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; a managed subclass instance will not match this
		/// type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example when
		/// GetObject needs a managed peer for a handle returned from Java; transfer states who owns
		/// that handle.
		/// </summary>
		protected AdResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, "()V" in JNI signature
		/// notation, and binds it to this managed instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime activated this peer for a Java object
			// created on the Java side; building a second Java object there would leave two
			// objects for one peer.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() instead of this class means a managed subclass gets its own Java
			// type instantiated, not the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes this wrapper take over the local reference, so the caller
			// must not delete it afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor once the handle is set; splitting the work into start and
			// finish lets the peer exist before Java constructor code can call back into managed
			// overrides.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getBaseUrl callback; it stays null until the
		/// first request, then is reused.
		/// </summary>
		static Delegate cb_getBaseUrl;
#pragma warning disable 0169
		static Delegate GetGetBaseUrlHandler ()
		{
			if (cb_getBaseUrl == null)
				cb_getBaseUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseUrl);
			return cb_getBaseUrl;
		}

		/// <summary>
		/// Called from Java when getBaseUrl is invoked on an object whose managed type overrides
		/// BaseUrl. It finds the managed peer without taking ownership of the caller's reference,
		/// then reads the virtual property.
		/// </summary>
		static IntPtr n_GetBaseUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new Java string is returned as a local reference, and the JNI frame of this call
			// releases it once Java has the value.
			return JNIEnv.NewString (__this.BaseUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setBaseUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaseUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseUrl_Ljava_lang_String_ == null)
				cb_setBaseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaseUrl_Ljava_lang_String_);
			return cb_setBaseUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setBaseUrl; it converts the incoming Java string and assigns
		/// it through the virtual setter so an override sees the value.
		/// </summary>
		static void n_SetBaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseUrl)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the argument reference belongs to the Java caller; deleting it
			// here would invalidate it for Java.
			string baseUrl = JNIEnv.GetString (native_baseUrl, JniHandleOwnership.DoNotTransfer);
			__this.BaseUrl = baseUrl;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java object's base URL via getBaseUrl and setBaseUrl; virtual so a
		/// subclass can override both sides.
		/// </summary>
		public virtual unsafe string BaseUrl {
			[global::Android.Runtime.Register ("getBaseUrl", "()Ljava/lang/String;", "GetGetBaseUrlHandler")]
			get {
				// The Java call returns a local reference to a Java string, or a zero handle for
				// Java null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBaseUrl.()Ljava/lang/String;", this, null);
				// GetString converts the string and, through TransferLocalRef, deletes the local
				// reference, so repeated reads do not fill the local reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setBaseUrl", "(Ljava/lang/String;)V", "GetSetBaseUrl_Ljava_lang_String_Handler")]
			set {
				// The Java copy of the string is a local reference owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One JNI argument slot on the stack, matching the single String parameter in
					// "(Ljava/lang/String;)V".
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBaseUrl.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Runs even when the Java method throws, so the local reference is freed on
					// every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getData callback, built on first use like the others.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Java-to-managed entry for getData: looks up the peer and returns its managed Data as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Data);
		}
#pragma warning restore 0169

		static Delegate cb_setData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetData_Ljava_lang_String_Handler ()
		{
			if (cb_setData_Ljava_lang_String_ == null)
				cb_setData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Ljava_lang_String_);
			return cb_setData_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setData; the argument stays owned by Java and only its
		/// converted copy is stored.
		/// </summary>
		static void n_SetData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			__this.Data = data;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps getData and setData on the Java object with the same string marshaling and cleanup
		/// pattern as BaseUrl.
		/// </summary>
		public virtual unsafe string Data {
			[global::Android.Runtime.Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setData", "(Ljava/lang/String;)V", "GetSetData_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setData.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getDataUrl callback.
		/// </summary>
		static Delegate cb_getDataUrl;
#pragma warning disable 0169
		static Delegate GetGetDataUrlHandler ()
		{
			if (cb_getDataUrl == null)
				cb_getDataUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataUrl);
			return cb_getDataUrl;
		}

		/// <summary>
		/// Java-to-managed entry for getDataUrl.
		/// </summary>
		static IntPtr n_GetDataUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DataUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setDataUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDataUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setDataUrl_Ljava_lang_String_ == null)
				cb_setDataUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataUrl_Ljava_lang_String_);
			return cb_setDataUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setDataUrl; converts the Java string and forwards it to the
		/// virtual setter.
		/// </summary>
		static void n_SetDataUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataUrl)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string dataUrl = JNIEnv.GetString (native_dataUrl, JniHandleOwnership.DoNotTransfer);
			__this.DataUrl = dataUrl;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps getDataUrl and setDataUrl, with marshaling identical to BaseUrl.
		/// </summary>
		public virtual unsafe string DataUrl {
			[global::Android.Runtime.Register ("getDataUrl", "()Ljava/lang/String;", "GetGetDataUrlHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataUrl.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDataUrl", "(Ljava/lang/String;)V", "GetSetDataUrl_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataUrl.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getHeight; its signature returns int instead of a handle because
		/// "()I" is a primitive int.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Primitive ints cross JNI by value, so no string conversion or reference cleanup is
		/// needed.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		static Delegate cb_setHeight_I;
#pragma warning disable 0169
		static Delegate GetSetHeight_IHandler ()
		{
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeight_I);
			return cb_setHeight_I;
		}

		/// <summary>
		/// Java-to-managed entry for setHeight; the int arrives as a plain value.
		/// </summary>
		static void n_SetHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Height = height;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java int getter and setter for height, "()I" and "(I)V".
		/// </summary>
		public virtual unsafe int Height {
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
			}
			[global::Android.Runtime.Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
			set {
				// An int argument needs no local reference, which is why this setter has no
				// try/finally, unlike the string setters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHeight.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getHitUrlOnClose callback.
		/// </summary>
		static Delegate cb_getHitUrlOnClose;
#pragma warning disable 0169
		static Delegate GetGetHitUrlOnCloseHandler ()
		{
			if (cb_getHitUrlOnClose == null)
				cb_getHitUrlOnClose = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHitUrlOnClose);
			return cb_getHitUrlOnClose;
		}

		/// <summary>
		/// Java-to-managed entry for getHitUrlOnClose; it returns a fresh Java string built from
		/// the managed property.
		/// </summary>
		static IntPtr n_GetHitUrlOnClose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HitUrlOnClose);
		}
#pragma warning restore 0169

		static Delegate cb_setHitUrlOnClose_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHitUrlOnClose_Ljava_lang_String_Handler ()
		{
			if (cb_setHitUrlOnClose_Ljava_lang_String_ == null)
				cb_setHitUrlOnClose_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHitUrlOnClose_Ljava_lang_String_);
			return cb_setHitUrlOnClose_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setHitUrlOnClose.
		/// </summary>
		static void n_SetHitUrlOnClose_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitUrlOnClose)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hitUrlOnClose = JNIEnv.GetString (native_hitUrlOnClose, JniHandleOwnership.DoNotTransfer);
			__this.HitUrlOnClose = hitUrlOnClose;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps getHitUrlOnClose and setHitUrlOnClose; a null string goes to Java, and comes back,
		/// through the same string marshaling as the other string properties.
		/// </summary>
		public virtual unsafe string HitUrlOnClose {
			[global::Android.Runtime.Register ("getHitUrlOnClose", "()Ljava/lang/String;", "GetGetHitUrlOnCloseHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHitUrlOnClose.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setHitUrlOnClose", "(Ljava/lang/String;)V", "GetSetHitUrlOnClose_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHitUrlOnClose.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getHitUrlOnLoaded callback.
		/// </summary>
		static Delegate cb_getHitUrlOnLoaded;
#pragma warning disable 0169
		static Delegate GetGetHitUrlOnLoadedHandler ()
		{
			if (cb_getHitUrlOnLoaded == null)
				cb_getHitUrlOnLoaded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHitUrlOnLoaded);
			return cb_getHitUrlOnLoaded;
		}

		/// <summary>
		/// Java-to-managed entry for getHitUrlOnLoaded.
		/// </summary>
		static IntPtr n_GetHitUrlOnLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HitUrlOnLoaded);
		}
#pragma warning restore 0169

		static Delegate cb_setHitUrlOnLoaded_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHitUrlOnLoaded_Ljava_lang_String_Handler ()
		{
			if (cb_setHitUrlOnLoaded_Ljava_lang_String_ == null)
				cb_setHitUrlOnLoaded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHitUrlOnLoaded_Ljava_lang_String_);
			return cb_setHitUrlOnLoaded_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setHitUrlOnLoaded; the parameter name mHitUrlOnLoaded matches
		/// the Java side, and the value is assigned through the virtual HitUrlOnLoaded setter.
		/// </summary>
		static void n_SetHitUrlOnLoaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mHitUrlOnLoaded)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string mHitUrlOnLoaded = JNIEnv.GetString (native_mHitUrlOnLoaded, JniHandleOwnership.DoNotTransfer);
			__this.HitUrlOnLoaded = mHitUrlOnLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps getHitUrlOnLoaded and setHitUrlOnLoaded.
		/// </summary>
		public virtual unsafe string HitUrlOnLoaded {
			[global::Android.Runtime.Register ("getHitUrlOnLoaded", "()Ljava/lang/String;", "GetGetHitUrlOnLoadedHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHitUrlOnLoaded.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setHitUrlOnLoaded", "(Ljava/lang/String;)V", "GetSetHitUrlOnLoaded_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHitUrlOnLoaded.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getHitUrlOnVisible callback.
		/// </summary>
		static Delegate cb_getHitUrlOnVisible;
#pragma warning disable 0169
		static Delegate GetGetHitUrlOnVisibleHandler ()
		{
			if (cb_getHitUrlOnVisible == null)
				cb_getHitUrlOnVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHitUrlOnVisible);
			return cb_getHitUrlOnVisible;
		}

		/// <summary>
		/// Java-to-managed entry for getHitUrlOnVisible.
		/// </summary>
		static IntPtr n_GetHitUrlOnVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HitUrlOnVisible);
		}
#pragma warning restore 0169

		static Delegate cb_setHitUrlOnVisible_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHitUrlOnVisible_Ljava_lang_String_Handler ()
		{
			if (cb_setHitUrlOnVisible_Ljava_lang_String_ == null)
				cb_setHitUrlOnVisible_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHitUrlOnVisible_Ljava_lang_String_);
			return cb_setHitUrlOnVisible_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setHitUrlOnVisible.
		/// </summary>
		static void n_SetHitUrlOnVisible_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitUrlOnVisible)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hitUrlOnVisible = JNIEnv.GetString (native_hitUrlOnVisible, JniHandleOwnership.DoNotTransfer);
			__this.HitUrlOnVisible = hitUrlOnVisible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps getHitUrlOnVisible and setHitUrlOnVisible.
		/// </summary>
		public virtual unsafe string HitUrlOnVisible {
			[global::Android.Runtime.Register ("getHitUrlOnVisible", "()Ljava/lang/String;", "GetGetHitUrlOnVisibleHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHitUrlOnVisible.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setHitUrlOnVisible", "(Ljava/lang/String;)V", "GetSetHitUrlOnVisible_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHitUrlOnVisible.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getId; the delegate returns long because the JNI type code J is a
		/// 64-bit integer.
		/// </summary>
		static Delegate cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Returns the managed Id straight to Java as a 64-bit value.
		/// </summary>
		static long n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Id;
		}
#pragma warning restore 0169

		static Delegate cb_setId_J;
#pragma warning disable 0169
		static Delegate GetSetId_JHandler ()
		{
			if (cb_setId_J == null)
				cb_setId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetId_J);
			return cb_setId_J;
		}

		/// <summary>
		/// Java-to-managed entry for setId; the long arrives by value.
		/// </summary>
		static void n_SetId_J (IntPtr jnienv, IntPtr native__this, long id)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Id = id;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java long getter and setter; a C# long matches Java's 64-bit long, so values
		/// pass without narrowing.
		/// </summary>
		public virtual unsafe long Id {
			[global::Android.Runtime.Register ("getId", "()J", "GetGetIdHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getId.()J", this, null);
			}
			[global::Android.Runtime.Register ("setId", "(J)V", "GetSetId_JHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setId.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getRefreshInterval; unlike most properties, no setter delegate is
		/// paired with it here.
		/// </summary>
		static Delegate cb_getRefreshInterval;
#pragma warning disable 0169
		static Delegate GetGetRefreshIntervalHandler ()
		{
			if (cb_getRefreshInterval == null)
				cb_getRefreshInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRefreshInterval);
			return cb_getRefreshInterval;
		}

		/// <summary>
		/// Java-to-managed entry for getRefreshInterval.
		/// </summary>
		static int n_GetRefreshInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RefreshInterval;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only wrapper over getRefreshInterval; writes go through the separate SetRefresh
		/// method, not a property setter.
		/// </summary>
		public virtual unsafe int RefreshInterval {
			[global::Android.Runtime.Register ("getRefreshInterval", "()I", "GetGetRefreshIntervalHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getRefreshInterval.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getType; it returns a handle because the Java return type is an
		/// object, a nested type of Ad.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Java-to-managed entry for getType.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the Java object behind the managed
			// value, so Java gets a reference it may release; a null Type becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static Delegate cb_setType_Lcom_velvaza_adocean_internal_common_Ad_Type_;
#pragma warning disable 0169
		static Delegate GetSetType_Lcom_velvaza_adocean_internal_common_Ad_Type_Handler ()
		{
			if (cb_setType_Lcom_velvaza_adocean_internal_common_Ad_Type_ == null)
				cb_setType_Lcom_velvaza_adocean_internal_common_Ad_Type_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetType_Lcom_velvaza_adocean_internal_common_Ad_Type_);
			return cb_setType_Lcom_velvaza_adocean_internal_common_Ad_Type_;
		}

		/// <summary>
		/// Java-to-managed entry for setType.
		/// </summary>
		static void n_SetType_Lcom_velvaza_adocean_internal_common_Ad_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves or creates the managed wrapper for the incoming Java object, leaving
			// ownership of the argument with Java.
			global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type type = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (native_type, JniHandleOwnership.DoNotTransfer);
			__this.Type = type;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps getType and setType on the Java object; values are the managed peers of Java
		/// Ad.Type objects.
		/// </summary>
		public virtual unsafe global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type Type {
			[global::Android.Runtime.Register ("getType", "()Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;", "GetGetTypeHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getType.()Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;", this, null);
				// Takes ownership of the returned local reference while resolving the managed peer
				// for it, so no reference is leaked.
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.Ad.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setType", "(Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;)V", "GetSetType_Lcom_velvaza_adocean_internal_common_Ad_Type_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null managed value is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setType.(Lcom/cybetor/sdk/adocean/internal/common/Ad$Type;)V", this, __args);
				} finally {
					// Keeps the managed peer reachable until the Java call returns, so its handle
					// is not released by garbage collection while Java still uses it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getWidth callback.
		/// </summary>
		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Java-to-managed entry for getWidth.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		static Delegate cb_setWidth_I;
#pragma warning disable 0169
		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWidth_I);
			return cb_setWidth_I;
		}

		/// <summary>
		/// Java-to-managed entry for setWidth.
		/// </summary>
		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Width = width;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java int getter and setter for width, with no reference handling because int
		/// is primitive.
		/// </summary>
		public virtual unsafe int Width {
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);
			}
			[global::Android.Runtime.Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWidth.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getHitUrlOnOpen(String); the delegate has an extra IntPtr for the
		/// url argument.
		/// </summary>
		static Delegate cb_getHitUrlOnOpen_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetHitUrlOnOpen_Ljava_lang_String_Handler ()
		{
			if (cb_getHitUrlOnOpen_Ljava_lang_String_ == null)
				cb_getHitUrlOnOpen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetHitUrlOnOpen_Ljava_lang_String_);
			return cb_getHitUrlOnOpen_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for getHitUrlOnOpen: converts the url argument without owning it,
		/// calls the virtual method, and returns its result as a new Java string.
		/// </summary>
		static IntPtr n_GetHitUrlOnOpen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetHitUrlOnOpen (url));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object for a string given url; unlike the getters above this takes an
		/// argument, so it is a method and not a property.
		/// </summary>
		[global::Android.Runtime.Register ("getHitUrlOnOpen", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetHitUrlOnOpen_Ljava_lang_String_Handler")]
		public virtual unsafe string GetHitUrlOnOpen (string url)
		{
			// The url copy is a local reference owned here and freed in the finally block below.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHitUrlOnOpen.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The result's local reference is consumed during conversion; the finally block
				// then frees only the argument's reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Cached delegate for isEmpty; it returns a handle because the Java method returns a boxed
		/// Boolean object, not a primitive boolean.
		/// </summary>
		static Delegate cb_isEmpty;
#pragma warning disable 0169
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsEmpty);
			return cb_isEmpty;
		}

		/// <summary>
		/// Java-to-managed entry for isEmpty; the managed Java.Lang.Boolean is handed back as a new
		/// local reference, or a zero handle for null.
		/// </summary>
		static IntPtr n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IsEmpty ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a Java.Lang.Boolean wrapper, not a bool, so callers must handle null; the result
		/// cannot be used directly in a condition.
		/// </summary>
		[global::Android.Runtime.Register ("isEmpty", "()Ljava/lang/Boolean;", "GetIsEmptyHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsEmpty ()
		{
				// Signature "()Ljava/lang/Boolean;" selects the boxed Boolean return type.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("isEmpty.()Ljava/lang/Boolean;", this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the one-argument setHitUrlOnOpen overload.
		/// </summary>
		static Delegate cb_setHitUrlOnOpen_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHitUrlOnOpen_Ljava_lang_String_Handler ()
		{
			if (cb_setHitUrlOnOpen_Ljava_lang_String_ == null)
				cb_setHitUrlOnOpen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHitUrlOnOpen_Ljava_lang_String_);
			return cb_setHitUrlOnOpen_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setHitUrlOnOpen(String); it routes to the one-argument managed
		/// overload.
		/// </summary>
		static void n_SetHitUrlOnOpen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitUrlOnOpenDefault)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hitUrlOnOpenDefault = JNIEnv.GetString (native_hitUrlOnOpenDefault, JniHandleOwnership.DoNotTransfer);
			__this.SetHitUrlOnOpen (hitUrlOnOpenDefault);
		}
#pragma warning restore 0169

		/// <summary>
		/// One-argument overload of setHitUrlOnOpen; Java tells the two overloads apart only by
		/// their JNI signatures, so each keeps its own signature string and handler.
		/// </summary>
		[global::Android.Runtime.Register ("setHitUrlOnOpen", "(Ljava/lang/String;)V", "GetSetHitUrlOnOpen_Ljava_lang_String_Handler")]
		public virtual unsafe void SetHitUrlOnOpen (string hitUrlOnOpenDefault)
		{
			IntPtr native_hitUrlOnOpenDefault = JNIEnv.NewString (hitUrlOnOpenDefault);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hitUrlOnOpenDefault);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHitUrlOnOpen.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_hitUrlOnOpenDefault);
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument setHitUrlOnOpen overload; its name includes both
		/// parameter types so it cannot clash with the one-argument handler.
		/// </summary>
		static Delegate cb_setHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_);
			return cb_setHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setHitUrlOnOpen(String, String); both strings are converted
		/// without taking ownership and passed in the same order.
		/// </summary>
		static void n_SetHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_urlScheme, IntPtr native_hitUrlOnOpenForScheme)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string urlScheme = JNIEnv.GetString (native_urlScheme, JniHandleOwnership.DoNotTransfer);
			string hitUrlOnOpenForScheme = JNIEnv.GetString (native_hitUrlOnOpenForScheme, JniHandleOwnership.DoNotTransfer);
			__this.SetHitUrlOnOpen (urlScheme, hitUrlOnOpenForScheme);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two-argument overload: urlScheme goes first and hitUrlOnOpenForScheme second, matching
		/// the "(Ljava/lang/String;Ljava/lang/String;)V" signature.
		/// </summary>
		[global::Android.Runtime.Register ("setHitUrlOnOpen", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetHitUrlOnOpen_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetHitUrlOnOpen (string urlScheme, string hitUrlOnOpenForScheme)
		{
			// Both Java strings are created before the try block, so each is freed in the finally
			// block.
			IntPtr native_urlScheme = JNIEnv.NewString (urlScheme);
			IntPtr native_hitUrlOnOpenForScheme = JNIEnv.NewString (hitUrlOnOpenForScheme);
			try {
				// Two argument slots, filled in the Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_urlScheme);
				__args [1] = new JniArgumentValue (native_hitUrlOnOpenForScheme);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHitUrlOnOpen.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both local references are released whether or not the Java call succeeds.
				JNIEnv.DeleteLocalRef (native_urlScheme);
				JNIEnv.DeleteLocalRef (native_hitUrlOnOpenForScheme);
			}
		}

		/// <summary>
		/// Cached delegate for the setRefresh callback.
		/// </summary>
		static Delegate cb_setRefresh_I;
#pragma warning disable 0169
		static Delegate GetSetRefresh_IHandler ()
		{
			if (cb_setRefresh_I == null)
				cb_setRefresh_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRefresh_I);
			return cb_setRefresh_I;
		}

		/// <summary>
		/// Java-to-managed entry for setRefresh; the int arrives by value and goes to the virtual
		/// SetRefresh.
		/// </summary>
		static void n_SetRefresh_I (IntPtr jnienv, IntPtr native__this, int refreshInterval)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdResponse __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRefresh (refreshInterval);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes refreshInterval to the Java setRefresh method; whether RefreshInterval then
		/// reflects it depends on the Java implementation.
		/// </summary>
		[global::Android.Runtime.Register ("setRefresh", "(I)V", "GetSetRefresh_IHandler")]
		public virtual unsafe void SetRefresh (int refreshInterval)
		{
			// A single int slot; no cleanup is needed because primitives carry no reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (refreshInterval);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRefresh.(I)V", this, __args);
		}

		/// <summary>
		/// Shared JNI member lookup for the bound Java class, keyed by its JNI class name and this
		/// managed type. Every property, method and constructor above resolves and caches its Java
		/// method IDs through this field.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("manual", "")]
		internal static readonly  JniPeerMembers _members =  new XAPeerMembers ("com/cybetor/sdk/adocean/internal/common/AdResponse", typeof (AdResponse));
	}
}
