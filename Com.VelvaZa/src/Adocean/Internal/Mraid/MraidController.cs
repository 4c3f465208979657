/*
 * Exposes a Java MRAID controller class and its nested types to C# through JNI. Managed code can
 * call the Java class, and Java can call back into managed overrides of the registered virtual
 * members. Outbound calls go through the shared _members table, which looks up Java methods and
 * fields by "name.signature" strings and invokes them on the Java object behind Handle. Inbound
 * calls arrive at the static n_ callbacks, which are found by the handler names in each Register
 * attribute; each callback locates the managed peer and calls its virtual member. Strings and
 * objects cross the boundary as JNI local references, created and released around each call, while
 * OrientationProperties wraps a Java inner class and PlacementType and ViewState expose Java enum
 * constants.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Mraid
{
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw=true tells the build not
	/// to emit a Java wrapper class for this type, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/mraid/MraidController", DoNotGenerateAcw=true)]
	public class MraidController : global::Java.Lang.Object, global::Com.VelvaZa.Adocean.Internal.Mraid.IMraidControllerListenerInterface {
		/// <summary>
		/// Per-class JNI lookup table shared by every instance. It resolves the Java class once and
		/// caches method and field IDs under the "name.signature" keys used below. The "new" hides
		/// the base table, so members here resolve against this Java class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/mraid/MraidController", typeof (MraidController));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the cached table instead of being looked up
		/// again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes the base Java.Lang.Object machinery resolve members
		/// against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class's dispatch logic which Java class
		/// and managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MraidController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/constructor[@name='MraidController' and count(parameter)=2 and (parameter[1][@type='com.cybetor.sdk.adocean.internal.mraid.MraidController.PlacementType'] and parameter[2][@type='com.cybetor.sdk.adocean.internal.mraid.MraidWidgetInterface'])]"
		[Register (".ctor", "(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;Lcom/cybetor/sdk/adocean/internal/mraid/MraidWidgetInterface;)V", "")]
		public unsafe MraidController (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType placementType, global::Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterface widgetInterface) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a peer already exists, as when the runtime is building this
			// wrapper for an object Java created. Returning here avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments live on the stack only for this call. A null managed argument
				// becomes a Java null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((placementType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placementType).Handle);
				__args [1] = new JniArgumentValue ((widgetInterface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) widgetInterface).Handle);
				// Creation is split in two steps. StartCreateInstance makes the Java object for
				// the type from GetType(), which may be a managed subclass, and
				// FinishCreateInstance completes construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;Lcom/cybetor/sdk/adocean/internal/mraid/MraidWidgetInterface;)V", GetType (), __args);
				// TransferLocalRef hands the returned local reference to this wrapper, so the
				// wrapper now owns the Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;Lcom/cybetor/sdk/adocean/internal/mraid/MraidWidgetInterface;)V", this, __args);
			} finally {
				// Keeps both argument wrappers reachable until the JNI calls have used their raw
				// handles, so a collection cannot release them in the middle of the call.
				GC.KeepAlive (placementType);
				GC.KeepAlive (widgetInterface);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of isViewable. It is built on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_isViewable;
		#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the third argument of the Register attribute on IsViewable.
		/// JNINativeWrapper.CreateDelegate wraps n_IsViewable so that managed exceptions are
		/// handled at the JNI boundary instead of escaping into native code.
		/// </summary>
		static Delegate GetIsViewableHandler ()
		{
			if (cb_isViewable == null)
				cb_isViewable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsViewable);
			return cb_isViewable;
		}

		/// <summary>
		/// Entry point Java uses to reach a managed override of isViewable. jnienv is the calling
		/// thread's JNI environment, native__this is the Java object, and the bool result goes back
		/// as a jboolean.
		/// </summary>
		static bool n_IsViewable (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object. DoNotTransfer leaves the reference owned
			// by Java, which frees callback arguments itself. Reading the virtual property lets a
			// managed override run.
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsViewable;
		}
		#pragma warning restore 0169

		static Delegate cb_getState;
		#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Follows the same pattern as n_IsViewable, except that the result must be a Java object.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString makes a local reference that the JNI caller receives. A null State
			// becomes a Java null.
			return JNIEnv.NewString (__this.State);
		}
		#pragma warning restore 0169

		static Delegate cb_getVersion;
		#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Returns Version to Java as a new local string reference, in the same way as n_GetState.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Version);
		}
		#pragma warning restore 0169

		static Delegate cb_close;
		#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets Java's close reach a managed override of Close. Nothing is returned.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
		#pragma warning restore 0169

		static Delegate cb_expand_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetExpand_Ljava_lang_String_Handler ()
		{
			if (cb_expand_Ljava_lang_String_ == null)
				cb_expand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Expand_Ljava_lang_String_);
			return cb_expand_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls of expand on a managed object.
		/// </summary>
		static void n_Expand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expandData)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java owns expandData, so the string is copied into managed memory with DoNotTransfer
			// and is not freed here.
			string expandData = JNIEnv.GetString (native_expandData, JniHandleOwnership.DoNotTransfer);
			__this.Expand (expandData);
		}
		#pragma warning restore 0169

		static Delegate cb_getOrientationProperties;
		#pragma warning disable 0169
		static Delegate GetGetOrientationPropertiesHandler ()
		{
			if (cb_getOrientationProperties == null)
				cb_getOrientationProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrientationProperties);
			return cb_getOrientationProperties;
		}

		/// <summary>
		/// Entry point for Java calls of getOrientationProperties on a managed object.
		/// </summary>
		static IntPtr n_GetOrientationProperties (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the Java object behind the
			// returned wrapper. A null result becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.GetOrientationProperties ());
		}
		#pragma warning restore 0169

		static Delegate cb_getPlacementType;
		#pragma warning disable 0169
		static Delegate GetGetPlacementTypeHandler ()
		{
			if (cb_getPlacementType == null)
				cb_getPlacementType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlacementType);
			return cb_getPlacementType;
		}

		static IntPtr n_GetPlacementType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is a string, so it goes back to Java as a new string reference,
			// just like State.
			return JNIEnv.NewString (__this.GetPlacementType ());
		}
		#pragma warning restore 0169

		static Delegate cb_mraidJsLoaded;
		#pragma warning disable 0169
		static Delegate GetMraidJsLoadedHandler ()
		{
			if (cb_mraidJsLoaded == null)
				cb_mraidJsLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MraidJsLoaded);
			return cb_mraidJsLoaded;
		}

		/// <summary>
		/// Forwards Java's mraidJsLoaded call to the managed virtual method.
		/// </summary>
		static void n_MraidJsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MraidJsLoaded ();
		}
		#pragma warning restore 0169

		static Delegate cb_onClosed;
		#pragma warning disable 0169
		static Delegate GetOnClosedHandler ()
		{
			if (cb_onClosed == null)
				cb_onClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnClosed);
			return cb_onClosed;
		}

		/// <summary>
		/// Forwards Java's onClosed call to the managed virtual method.
		/// </summary>
		static void n_OnClosed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed ();
		}
		#pragma warning restore 0169

		static Delegate cb_onLoaded;
		#pragma warning disable 0169
		static Delegate GetOnLoadedHandler ()
		{
			if (cb_onLoaded == null)
				cb_onLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLoaded);
			return cb_onLoaded;
		}

		/// <summary>
		/// Forwards Java's onLoaded call to the managed virtual method.
		/// </summary>
		static void n_OnLoaded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLoaded ();
		}
		#pragma warning restore 0169

		static Delegate cb_open_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_Handler ()
		{
			if (cb_open_Ljava_lang_String_ == null)
				cb_open_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Open_Ljava_lang_String_);
			return cb_open_Ljava_lang_String_;
		}

		static void n_Open_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The url reference stays owned by the caller, so it is copied and not freed, as in
			// n_Expand_Ljava_lang_String_.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.Open (url);
		}
		#pragma warning restore 0169

		static Delegate cb_setIsAdVisible_Z;
		#pragma warning disable 0169
		static Delegate GetSetIsAdVisible_ZHandler ()
		{
			if (cb_setIsAdVisible_Z == null)
				cb_setIsAdVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsAdVisible_Z);
			return cb_setIsAdVisible_Z;
		}

		/// <summary>
		/// The jboolean argument arrives already converted to a C# bool, so no conversion step is
		/// needed.
		/// </summary>
		static void n_SetIsAdVisible_Z (IntPtr jnienv, IntPtr native__this, bool visible)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsAdVisible (visible);
		}
		#pragma warning restore 0169

		static Delegate cb_setJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_;
		#pragma warning disable 0169
		static Delegate GetSetJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_Handler ()
		{
			if (cb_setJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_ == null)
				cb_setJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_);
			return cb_setJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_;
		}

		static void n_SetJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsInterface)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The parameter type is an interface, so GetObject yields a managed object
			// implementing IMraidWebviewInterface for the Java reference. This overload takes no
			// jnienv. DoNotTransfer again leaves the reference with Java.
			var jsInterface = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.IMraidWebviewInterface> (native_jsInterface, JniHandleOwnership.DoNotTransfer);
			__this.SetJsInterface (jsInterface);
		}
		#pragma warning restore 0169

		static Delegate cb_setOrientationProperties_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetOrientationProperties_Ljava_lang_String_Handler ()
		{
			if (cb_setOrientationProperties_Ljava_lang_String_ == null)
				cb_setOrientationProperties_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrientationProperties_Ljava_lang_String_);
			return cb_setOrientationProperties_Ljava_lang_String_;
		}

		static void n_SetOrientationProperties_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orientationProperties)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The orientation setting arrives as a Java string owned by the caller, so it is
			// copied before the managed call.
			string orientationProperties = JNIEnv.GetString (native_orientationProperties, JniHandleOwnership.DoNotTransfer);
			__this.SetOrientationProperties (orientationProperties);
		}
		#pragma warning restore 0169

		static Delegate cb_useCustomClose_Z;
		#pragma warning disable 0169
		static Delegate GetUseCustomClose_ZHandler ()
		{
			if (cb_useCustomClose_Z == null)
				cb_useCustomClose_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UseCustomClose_Z);
			return cb_useCustomClose_Z;
		}

		static void n_UseCustomClose_Z (IntPtr jnienv, IntPtr native__this, bool customClose)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's useCustomClose call, with its flag already a C# bool.
			__this.UseCustomClose (customClose);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Wraps Java's isViewable. The Register attribute names the Java method, its JNI
		/// signature, and the handler that lets Java call a managed override back through
		/// n_IsViewable.
		/// </summary>
		public virtual unsafe bool IsViewable {
			[global::Android.Runtime.Register ("isViewable", "()Z", "GetIsViewableHandler")]
			get {
				// This key is how _members caches the method ID, so the JNI lookup happens once
				// per class rather than once per call.
				const string __id = "isViewable.()Z";
			try {

				// The method takes no arguments, so null is passed. For an object of exactly this
				// type, InvokeVirtualBooleanMethod dispatches virtually. For a managed subclass,
				// it calls this Java class's implementation directly, so an override that calls
				// base reaches Java instead of itself.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

		/// <summary>
		/// This property is static, so it goes through StaticMethods and needs no instance. Each
		/// read calls getMraidJs in Java again and produces a new managed string.
		/// </summary>
		public static unsafe string MraidJs {
			[Register ("getMraidJs", "()Ljava/lang/String;", "GetGetMraidJsHandler")]
			get {
				const string __id = "getMraidJs.()Ljava/lang/String;";
			try {

				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets GetString free the returned local reference after copying
				// it. A Java null gives a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='getState' and count(parameter)=0]"
		public virtual unsafe string State {
			[Register ("getState", "()Ljava/lang/String;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Ljava/lang/String;";
			try {

				// Has the same call shape as IsViewable, but the result is an object reference
				// that still has to be converted.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into managed memory and releases the local reference in
				// one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				// Reads Java's getVersion on every access. Nothing is cached on the managed side.
				const string __id = "getVersion.()Ljava/lang/String;";
			try {

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Calls Java's close with no arguments. A managed override of Close that calls
				// base ends up here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='expand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("expand", "(Ljava/lang/String;)V", "GetExpand_Ljava_lang_String_Handler")]
		public virtual unsafe void Expand (string expandData)
		{
			const string __id = "expand.(Ljava/lang/String;)V";

			// The Java copy of expandData is created before the try, so the finally can free it. A
			// null expandData is passed as a Java null.
			IntPtr native_expandData = JNIEnv.NewString (expandData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_expandData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Local references are limited per JNI frame. Freeing each one right after the
				// call keeps managed code that runs outside a Java call from piling them up.
				JNIEnv.DeleteLocalRef (native_expandData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='getOrientationProperties' and count(parameter)=0]"
		[Register ("getOrientationProperties", "()Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties;", "GetGetOrientationPropertiesHandler")]
		public virtual unsafe global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.OrientationProperties GetOrientationProperties ()
		{
			const string __id = "getOrientationProperties.()Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties;";
			try {

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object as OrientationProperties. TransferLocalRef gives
				// the wrapper the local reference, and a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.OrientationProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='getPlacementType' and count(parameter)=0]"
		[Register ("getPlacementType", "()Ljava/lang/String;", "GetGetPlacementTypeHandler")]
		public virtual unsafe string GetPlacementType ()
		{
			// Returns the placement type as a Java string, not as the PlacementType wrapper
			// declared below.
			const string __id = "getPlacementType.()Ljava/lang/String;";
			try {

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='mraidJsLoaded' and count(parameter)=0]"
		[Register ("mraidJsLoaded", "()V", "GetMraidJsLoadedHandler")]
		public virtual unsafe void MraidJsLoaded ()
		{
			const string __id = "mraidJsLoaded.()V";
			try {
				// Tells the Java controller that mraidJsLoaded happened. There are no arguments
				// and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='onClosed' and count(parameter)=0]"
		[Register ("onClosed", "()V", "GetOnClosedHandler")]
		public virtual unsafe void OnClosed ()
		{
			const string __id = "onClosed.()V";
			try {
				// Calls Java's onClosed. There are no arguments and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='onLoaded' and count(parameter)=0]"
		[Register ("onLoaded", "()V", "GetOnLoadedHandler")]
		public virtual unsafe void OnLoaded ()
		{
			const string __id = "onLoaded.()V";
			try {
				// Calls Java's onLoaded. There are no arguments and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='open' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("open", "(Ljava/lang/String;)V", "GetOpen_Ljava_lang_String_Handler")]
		public virtual unsafe void Open (string url)
		{
			const string __id = "open.(Ljava/lang/String;)V";

			// As in Expand, url becomes a Java string local reference outside the try and is
			// released in the finally.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='setIsAdVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsAdVisible", "(Z)V", "GetSetIsAdVisible_ZHandler")]
		public virtual unsafe void SetIsAdVisible (bool visible)
		{
			const string __id = "setIsAdVisible.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed directly as a jboolean. No reference needs releasing, so the
				// finally is empty.
				__args [0] = new JniArgumentValue (visible);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='setJsInterface' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.adocean.internal.mraid.MraidWebviewInterface']]"
		[Register ("setJsInterface", "(Lcom/cybetor/sdk/adocean/internal/mraid/MraidWebviewInterface;)V", "GetSetJsInterface_Lcom_velvaza_adocean_internal_mraid_MraidWebviewInterface_Handler")]
		public virtual unsafe void SetJsInterface (global::Com.VelvaZa.Adocean.Internal.Mraid.IMraidWebviewInterface jsInterface)
		{
			const string __id = "setJsInterface.(Lcom/cybetor/sdk/adocean/internal/mraid/MraidWebviewInterface;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null interface is sent as a Java null. Otherwise, the cast to Java.Lang.Object
				// reaches the handle of the Java object behind the interface.
				__args [0] = new JniArgumentValue ((jsInterface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsInterface).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the interface wrapper alive until Java has received its handle.
				GC.KeepAlive (jsInterface);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='setOrientationProperties' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setOrientationProperties", "(Ljava/lang/String;)V", "GetSetOrientationProperties_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOrientationProperties (string orientationProperties)
		{
			const string __id = "setOrientationProperties.(Ljava/lang/String;)V";

			// The orientation text becomes a Java string local reference before the try, so the
			// finally can always release it.
			IntPtr native_orientationProperties = JNIEnv.NewString (orientationProperties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_orientationProperties);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_orientationProperties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController']/method[@name='useCustomClose' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useCustomClose", "(Z)V", "GetUseCustomClose_ZHandler")]
		public virtual unsafe void UseCustomClose (bool customClose)
		{
			const string __id = "useCustomClose.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The customClose flag is passed as a jboolean. No cleanup is needed.
				__args [0] = new JniArgumentValue (customClose);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Wraps a Java inner class of MraidController. It holds a forceOrientation string and an
		/// isAllowChange flag as Java fields, and each instance is tied to an outer controller
		/// through its constructor.
		/// </summary>
		[global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties", DoNotGenerateAcw=true)]
		public class OrientationProperties : global::Java.Lang.Object {

			/// <summary>
			/// Compile-time C# constants. Their values are built into calling code rather than read
			/// from Java, and the Register attribute names the Java field each one mirrors.
			/// </summary>
			[Register ("LANDSCAPE")]
			public const string Landscape = "landscape";

			[Register ("NONE")]
			public const string None = "none";

			[Register ("PORTRAIT")]
			public const string Portrait = "portrait";

			/// <summary>
			/// A separate table for the nested class, keyed on its "$"-joined Java name, so its
			/// member IDs are cached apart from the controller's.
			/// </summary>
			internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties", typeof (OrientationProperties));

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
			/// Used by the runtime to wrap an existing Java OrientationProperties object.
			/// </summary>
			protected OrientationProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController.OrientationProperties']/constructor[@name='OrientationProperties' and count(parameter)=3 and (parameter[1][@type='com.cybetor.sdk.adocean.internal.mraid.MraidController'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'])]"
			[Register (".ctor", "(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;ZLjava/lang/String;)V", "")]
			public unsafe OrientationProperties (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController __self, bool allow, string forceOrientation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is assembled at run time from the JNI name of the declaring type,
				// MraidController, giving "(L" + that name + ";ZLjava/lang/String;)V". The leading
				// parameter is the outer instance that a Java inner-class constructor takes.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";ZLjava/lang/String;)V";
				// A non-zero Handle means a Java object is already bound, so no second one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// Converted before the try so that the finally can release it.
				IntPtr native_forceOrientation = JNIEnv.NewString (forceOrientation);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// The outer controller's handle binds the new Java object to that controller
					// instance. A null __self is passed as a Java null.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					__args [1] = new JniArgumentValue (allow);
					__args [2] = new JniArgumentValue (native_forceOrientation);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_forceOrientation);
				// Keeps the outer controller wrapper alive until the constructor call has used its
				// handle.
				GC.KeepAlive (__self);
				}
			}

#pragma warning disable 0649
			[Register ("forceOrientation")]
			public string ForceOrientation {
				get {
					// Each read fetches the Java field directly through JNI, so it reflects
					// changes made on the Java side. TransferLocalRef frees the field's local
					// reference after the copy.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("forceOrientation.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Makes a Java string, stores it in the field, then frees this method's own
					// local reference. The field keeps its own reference, so the stored value
					// survives.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("forceOrientation.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
#pragma warning restore 0649

#pragma warning disable 0649
			[Register ("isAllowChange")]
			public bool IsAllowChange {
				get {
					// Reads the boolean field through the cached ID "isAllowChange.Z", live from
					// Java on every access.
					var __v = _members.InstanceFields.GetBooleanValue ("isAllowChange.Z", this);
					return __v;
				}
				set {
					try {
						// Writes the flag straight into the Java field as a jboolean.
						_members.InstanceFields.SetValue ("isAllowChange.Z", this, value);
					} finally {
					}
				}
			}

#pragma warning restore 0649

		}

		/// <summary>
		/// Wraps a Java enum. Its constants are reached through the static properties Billboard and
		/// Interstitial and through Java's valueOf and values, with no managed enum behind them.
		/// </summary>
		[global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType", DoNotGenerateAcw=true)]
		public sealed class PlacementType : global::Java.Lang.Enum {

		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType", typeof (PlacementType));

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
		/// Internal, so code outside this assembly cannot create instances. Wrappers come from the
		/// runtime when it wraps references returned from Java.
		/// </summary>
		internal PlacementType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController.PlacementType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;", "")]
		public static unsafe global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;";

			// name must match a Java constant name exactly. Java's enum valueOf throws
			// IllegalArgumentException for a name that matches none.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned constant and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java copy of name whether or not valueOf threw.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController.PlacementType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;", "")]
		public static unsafe global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType[] Values ()
		{
			const string __id = "values.()[Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java's values returns an array of every constant. GetArray converts it into a
				// managed array of wrappers and frees the local reference to the Java array.
				return (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType));
			} finally {
			}
		}

#pragma warning disable 0649
		[Register ("BILLBOARD")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType Billboard {
			get {
				const string __id = "BILLBOARD.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;";

				// Each read fetches the static field from Java and wraps it. The property does not
				// cache the result.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

#pragma warning disable 0649
		[Register ("INTERSTITIAL")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType Interstitial {
			get {
				const string __id = "INTERSTITIAL.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$PlacementType;";

				// Same as Billboard, but for the INTERSTITIAL field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.PlacementType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		}

		/// <summary>
		/// Wraps a Java enum of view states. The five constants shown are exposed as static
		/// properties, alongside Java's valueOf and values.
		/// </summary>
		[global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState", DoNotGenerateAcw=true)]
		public sealed class ViewState : global::Java.Lang.Enum {

		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState", typeof (ViewState));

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
		/// Internal, so code outside this assembly cannot create instances. The runtime creates
		/// wrappers for references returned from Java.
		/// </summary>
		internal ViewState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController.ViewState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;", "")]
		public static unsafe global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";

			// As in PlacementType.ValueOf, a name that matches no constant makes Java throw
			// IllegalArgumentException.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java copy of name even when valueOf throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/class[@name='MraidController.ViewState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;", "")]
		public static unsafe global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState[] Values ()
		{
			const string __id = "values.()[Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array of every constant into managed wrappers and frees the
				// local reference to the array.
				return (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState));
			} finally {
			}
		}

#pragma warning disable 0649
		[Register ("DEFAULT")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState Default {
			get {
				const string __id = "DEFAULT.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";

				// Reads the DEFAULT static field from Java on each access, without caching.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

#pragma warning disable 0649
		[Register ("EXPANDED")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState Expanded {
			get {
				const string __id = "EXPANDED.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";

				// Reads the EXPANDED static field from Java on each access, without caching.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

#pragma warning disable 0649
		[Register ("HIDDEN")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState Hidden {
			get {
				const string __id = "HIDDEN.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";

				// Reads the HIDDEN static field from Java on each access, without caching.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

#pragma warning disable 0649
		[Register ("LOADING")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState Loading {
			get {
				const string __id = "LOADING.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";

				// Reads the LOADING static field from Java on each access, without caching.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

#pragma warning disable 0649
		[Register ("RESIZED")]
		public static global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState Resized {
			get {
				const string __id = "RESIZED.Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$ViewState;";

				// Reads the RESIZED static field from Java on each access, without caching.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.ViewState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		}
	}
}
#pragma warning restore 1591
