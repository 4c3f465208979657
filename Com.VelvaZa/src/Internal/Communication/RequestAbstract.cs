/*
 * Exposes a Java abstract request class to C# through JNI, so C# subclasses can override its
 * methods and C# callers can reach the Java versions. A single static peer-members table,
 * _members, finds the Java class and its methods by JNI name and signature. For each overridable
 * Java method, a handler named in the Register attribute creates one delegate for the runtime.
 * That delegate wraps a static n_ function, which turns raw JNI handles into managed objects,
 * calls the C# override and hands a local reference back to Java. LoadUrl and SendRequest work the
 * other way: they pack their arguments into a stack array and call the Java method through
 * _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.VelvaZa.Internal.Communication
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/class[@name='RequestAbstract']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/internal/communication/RequestAbstract", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new [] {"T"})]
	public abstract class RequestAbstract : global::Java.Lang.Object
	{
		// Raw JNI handle of the Java class, read from the shared _members table rather than looked
		// up again.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		// ThresholdClass and ThresholdType report this class's own Java and managed types, both
		// taken from _members.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		// the given reference or only borrows it.
		protected RequestAbstract (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Created once per process and shared by every instance; all method and constructor calls
		// below find their Java targets through it.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/internal/communication/RequestAbstract", typeof (RequestAbstract));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/class[@name='RequestAbstract']/constructor[@name='RequestAbstract' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RequestAbstract () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the base constructor already left a handle, returning here stops a second Java
			// object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets StartCreateInstance create a Java object that matches the
				// actual C# subclass rather than just this abstract type.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes ownership of the new local reference, so this wrapper is bound
				// to the Java object before the Java constructor runs.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
#pragma warning disable 0169

		static Delegate cb_b_Ljava_io_InputStream_;
#pragma warning restore 0169

		// The delegate is built on the first request and then reused for every later registration.
		static Delegate GetB_Ljava_io_InputStream_Handler ()
		{
			if (cb_b_Ljava_io_InputStream_ == null)
				cb_b_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_B_Ljava_io_InputStream_);
			return cb_b_Ljava_io_InputStream_;
		}

		// Java calls of b land here; both incoming handles are borrowed (DoNotTransfer), and the
		// Java InputStream is wrapped as a .NET Stream for the C# override.
		static IntPtr n_B_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VelvaZa.Internal.Communication.RequestAbstract __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Internal.Communication.RequestAbstract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result is turned into a new local reference, which Java receives as
			// the method's return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.B (p0));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/class[@name='RequestAbstract']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("b", "(Ljava/io/InputStream;)Ljava/lang/Object;", "GetB_Ljava_io_InputStream_Handler")]
		protected abstract global::Java.Lang.Object B (global::System.IO.Stream p0);

		static Delegate cb_loadUrl_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetLoadUrl_Ljava_lang_String_Handler ()
		{
			if (cb_loadUrl_Ljava_lang_String_ == null)
				cb_loadUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadUrl_Ljava_lang_String_);
			return cb_loadUrl_Ljava_lang_String_;
		}

		// Called from Java for loadUrl; the Java string is copied into a .NET string before the C#
		// LoadUrl runs.
		static IntPtr n_LoadUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			global::Com.VelvaZa.Internal.Communication.RequestAbstract __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Internal.Communication.RequestAbstract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string uri = JNIEnv.GetString (native_uri, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadUrl (uri));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/class[@name='RequestAbstract']/method[@name='loadUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("loadUrl", "(Ljava/lang/String;)Ljava/lang/Object;", "GetLoadUrl_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object LoadUrl (string uri)
		{
			// NewString creates a local reference, and the finally block below deletes it even if
			// the Java call throws.
			IntPtr native_uri = JNIEnv.NewString (uri);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uri);
				// The key joins the Java method name and signature; a mismatch with the Java class
				// would make the lookup fail at run time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("loadUrl.(Ljava/lang/String;)Ljava/lang/Object;", this, __args);
				// TransferLocalRef makes the returned wrapper own the result reference, so it is
				// not left behind as a leaked local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_uri);
			}
		}

		static Delegate cb_sendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_;
#pragma warning disable 0169

		static Delegate GetSendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_Handler ()
		{
			if (cb_sendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_ == null)
				cb_sendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_);
			return cb_sendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_;
		}

		static IntPtr n_SendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			// Both handles are borrowed from the Java caller, so this callback does not delete
			// them.
			global::Com.VelvaZa.Internal.Communication.RequestAbstract __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Internal.Communication.RequestAbstract> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VelvaZa.Adocean.Internal.Common.AdRequest request = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Common.AdRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SendRequest (request));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/class[@name='RequestAbstract']/method[@name='sendRequest' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.adocean.internal.common.AdRequest']]"
		[Register ("sendRequest", "(Lcom/cybetor/sdk/adocean/internal/common/AdRequest;)Ljava/lang/Object;", "GetSendRequest_Lcom_velvaza_adocean_internal_common_AdRequest_Handler")]
		public virtual unsafe global::Java.Lang.Object SendRequest (global::Com.VelvaZa.Adocean.Internal.Common.AdRequest request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null request is passed to Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sendRequest.(Lcom/cybetor/sdk/adocean/internal/common/AdRequest;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
#pragma warning restore 1591
