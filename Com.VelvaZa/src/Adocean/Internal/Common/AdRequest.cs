/*
 * Exposes a Java ad-request object to managed code through JNI, so callers can read the placement
 * id, URI and custom request parameters and set the placement id, keywords, custom parameters and
 * two kinds of targeting variable maps. Each managed member finds its Java method by name and JNI
 * signature in the shared _members table and invokes it virtually on this object's handle.
 * Strings, lists and maps are turned into local JNI references for the call and deleted
 * afterwards. Each Java method also has a static n_ callback behind a lazily cached delegate,
 * named in its Register attribute, so a Java call to that method runs the managed member instead,
 * including any managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Common
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type, because the
	/// registered Java class already exists and is bound as is.
	/// </summary>
	[global::Android.Runtime.Register("com/cybetor/sdk/adocean/internal/common/AdRequest", DoNotGenerateAcw=true)]
	public class AdRequest : global::Java.Lang.Object {
		/// <summary>
		/// Single peer-member table for the registered Java class; every invoke below resolves and
		/// caches its method id here, and the class handles returned below come from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/common/AdRequest", typeof (AdRequest));

		/// <summary>
		/// Hides the base class_ref so code working with this type gets the JNI class handle of
		/// this Java class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's Java
		/// class and managed type, so it can compare them with the runtime type of a managed
		/// subclass instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer says whether this
		/// wrapper takes ownership of that handle or leaves it with the caller.
		/// </summary>
		protected AdRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdRequest ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set by the time this body runs, and then the Java object
			// exists, so returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing the runtime type rather than typeof(AdRequest) lets a managed subclass
				// get its own Java peer class instead of this base class.
				o = global::Com.VelvaZa.Adocean.Internal.Common.AdRequest._members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference to this object, which takes ownership
				// of it, so no separate delete is needed.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the allocated object; it needs the
				// handle set on the line above because it receives this.
				global::Com.VelvaZa.Adocean.Internal.Common.AdRequest._members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Null until the runtime first asks for the handler named in the getter's Register
		/// attribute; after that the same delegate is reused.
		/// </summary>
		static Delegate cb_getCustomRequestParams;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetCustomRequestParams with JNINativeWrapper.CreateDelegate so it can be called
		/// from Java, and caches the result in cb_getCustomRequestParams.
		/// </summary>
		static Delegate GetGetCustomRequestParamsHandler ()
		{
			if (cb_getCustomRequestParams == null)
				cb_getCustomRequestParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomRequestParams);
			return cb_getCustomRequestParams;
		}

		/// <summary>
		/// Entry point for Java calls to getCustomRequestParams; the this reference belongs to the
		/// Java caller, so it is looked up with DoNotTransfer and not released.
		/// </summary>
		static IntPtr n_GetCustomRequestParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java map from the managed property, which may be overridden, and returns a
			// new local reference for Java to own.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.CustomRequestParams);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> CustomRequestParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='getCustomRequestParams' and count(parameter)=0]"
			[Register ("getCustomRequestParams", "()Ljava/util/HashMap;", "GetGetCustomRequestParamsHandler")]
			get {
				// The name-plus-signature string is the key _members uses to resolve and cache the
				// Java method id; it must match the Java method exactly.
				const string __id = "getCustomRequestParams.()Ljava/util/HashMap;";
		
				try {
					// Virtual invocation, so an override of getCustomRequestParams in a Java
					// subclass is the one that runs.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes the returned dictionary wrapper own the local
					// reference, so it is not deleted here.
					return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getPlacementId;
#pragma warning disable 0169
		static Delegate GetGetPlacementIdHandler ()
		{
			if (cb_getPlacementId == null)
				cb_getPlacementId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlacementId);
			return cb_getPlacementId;
		}

		static IntPtr n_GetPlacementId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string as a local reference holding the managed PlacementId
			// value, which may come from an override.
			return JNIEnv.NewString (__this.PlacementId);
		}
#pragma warning restore 0169

		static Delegate cb_setPlacementId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPlacementId_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacementId_Ljava_lang_String_ == null)
				cb_setPlacementId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPlacementId_Ljava_lang_String_);
			return cb_setPlacementId_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to setPlacementId; it turns the Java string argument into a
		/// managed one and assigns it through the virtual property.
		/// </summary>
		static void n_SetPlacementId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placementId)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string reference is owned by the Java caller and must stay
			// valid after this callback returns.
			string placementId = JNIEnv.GetString (native_placementId, JniHandleOwnership.DoNotTransfer);
			__this.PlacementId = placementId;
		}
#pragma warning restore 0169

		public virtual unsafe string PlacementId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='getPlacementId' and count(parameter)=0]"
			[Register ("getPlacementId", "()Ljava/lang/String;", "GetGetPlacementIdHandler")]
			get {
				const string __id = "getPlacementId.()Ljava/lang/String;";
		
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads the returned Java string into a managed string and releases the local
					// reference in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='setPlacementId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPlacementId", "(Ljava/lang/String;)V", "GetSetPlacementId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPlacementId.(Ljava/lang/String;)V";
				// Creates a local reference for the argument; the finally block deletes it even
				// when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A one-slot argument array on the stack is enough here and only has to live
					// for the duration of the invoke.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getUri;
#pragma warning disable 0169
		static Delegate GetGetUriHandler ()
		{
			if (cb_getUri == null)
				cb_getUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUri);
			return cb_getUri;
		}

		static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Uri);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here: unlike PlacementId there is no setter, so the URI can only be read from
		/// the Java object.
		/// </summary>
		public virtual unsafe string Uri {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='getUri' and count(parameter)=0]"
			[Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler")]
			get {
				const string __id = "getUri.()Ljava/lang/String;";
		
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_setClusterVariables_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetClusterVariables_Ljava_util_Map_Handler ()
		{
			if (cb_setClusterVariables_Ljava_util_Map_ == null)
				cb_setClusterVariables_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClusterVariables_Ljava_util_Map_);
			return cb_setClusterVariables_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point for Java calls to setClusterVariables; it wraps the Java map as a dictionary
		/// of string to Integer lists without taking over the caller's reference.
		/// </summary>
		static void n_SetClusterVariables_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusters)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Values stay as Java Integer lists, matching the Java signature Map of String to List
			// of Integer, so no unboxing to int takes place.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<global::Java.Lang.Integer>> clusters = JavaDictionary<string, global::System.Collections.Generic.IList<global::Java.Lang.Integer>>.FromJniHandle (native_clusters, JniHandleOwnership.DoNotTransfer);
			__this.SetClusterVariables (clusters);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='setClusterVariables' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.Integer&gt;&gt;']]"
		[Register ("setClusterVariables", "(Ljava/util/Map;)V", "GetSetClusterVariables_Ljava_util_Map_Handler")]
		public virtual unsafe void SetClusterVariables (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<global::Java.Lang.Integer>> clusters)
		{
			const string __id = "setClusterVariables.(Ljava/util/Map;)V";
			// Produces a local reference to a Java map built from the managed dictionary, which is
			// passed as the single argument.
			IntPtr native_clusters = JavaDictionary<string, global::System.Collections.Generic.IList<global::Java.Lang.Integer>>.ToLocalJniHandle (clusters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clusters);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The argument reference is local to this call and is released even on failure, so
				// repeated calls do not use up local reference slots.
				JNIEnv.DeleteLocalRef (native_clusters);
				// Keeps clusters reachable until the Java call and cleanup have finished, so it is
				// not collected while Java may still be using it.
				GC.KeepAlive (clusters);
			}
		}

		static Delegate cb_setCustomRequestParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCustomRequestParam_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomRequestParam_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setCustomRequestParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomRequestParam_Ljava_lang_String_Ljava_lang_String_);
			return cb_setCustomRequestParam_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to setCustomRequestParam; both string arguments are borrowed
		/// from the caller and passed on to the virtual managed method.
		/// </summary>
		static void n_SetCustomRequestParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomRequestParam (key, value);
		}
#pragma warning restore 0169

		[Register ("setCustomRequestParam", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetCustomRequestParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCustomRequestParam (string key, string value)
		{
			const string __id = "setCustomRequestParam.(Ljava/lang/String;Ljava/lang/String;)V";
			// Two local string references are created up front, and both are deleted in the
			// finally block whatever the outcome.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Argument order has to follow the Java signature: key first, then value.
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_setKeywords_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetKeywords_Ljava_util_List_Handler ()
		{
			if (cb_setKeywords_Ljava_util_List_ == null)
				cb_setKeywords_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKeywords_Ljava_util_List_);
			return cb_setKeywords_Ljava_util_List_;
		}

		/// <summary>
		/// Entry point for Java calls to setKeywords; the Java list is wrapped as a managed string
		/// list without taking over the caller's reference.
		/// </summary>
		static void n_SetKeywords_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keywords)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> keywords = JavaList<string>.FromJniHandle (native_keywords, JniHandleOwnership.DoNotTransfer);
			__this.SetKeywords (keywords);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='setKeywords' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("setKeywords", "(Ljava/util/List;)V", "GetSetKeywords_Ljava_util_List_Handler")]
		public virtual unsafe void SetKeywords (global::System.Collections.Generic.IList<string> keywords)
		{
			const string __id = "setKeywords.(Ljava/util/List;)V";
			// Converts the managed keyword list into a Java list local reference for the call.
			IntPtr native_keywords = JavaList<string>.ToLocalJniHandle (keywords);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keywords);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keywords);
				// Holds keywords reachable through the call and the reference cleanup.
				GC.KeepAlive (keywords);
			}
		}

		static Delegate cb_setNumericalVariables_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetNumericalVariables_Ljava_util_Map_Handler ()
		{
			if (cb_setNumericalVariables_Ljava_util_Map_ == null)
				cb_setNumericalVariables_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNumericalVariables_Ljava_util_Map_);
			return cb_setNumericalVariables_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point for Java calls to setNumericalVariables; it wraps the Java map as a
		/// dictionary of string to Java Long.
		/// </summary>
		static void n_SetNumericalVariables_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_variables)
		{
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Values are boxed Java Long objects, matching the Map of String to Long signature, so
			// callers pass Java.Lang.Long rather than long.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Long> variables = JavaDictionary<string, global::Java.Lang.Long>.FromJniHandle (native_variables, JniHandleOwnership.DoNotTransfer);
			__this.SetNumericalVariables (variables);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.common']/class[@name='AdRequest']/method[@name='setNumericalVariables' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Long&gt;']]"
		[Register ("setNumericalVariables", "(Ljava/util/Map;)V", "GetSetNumericalVariables_Ljava_util_Map_Handler")]
		public virtual unsafe void SetNumericalVariables (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Long> variables)
		{
			const string __id = "setNumericalVariables.(Ljava/util/Map;)V";
			// Builds the Java map argument as a local reference that the finally block below
			// releases.
			IntPtr native_variables = JavaDictionary<string, global::Java.Lang.Long>.ToLocalJniHandle (variables);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_variables);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_variables);
				// Keeps variables reachable until the Java call and reference cleanup are
				// complete.
				GC.KeepAlive (variables);
			}
		}
	}
}
