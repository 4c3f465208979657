/*
 * Lets C# code create and drive a Java banner view through JNI, and lets Java call back into C#
 * overrides of its methods. Outgoing calls go through the shared _members table, which finds each
 * Java constructor or method by name and signature and invokes it on the Java object behind this
 * peer's Handle. Each overridable member has a static delegate, built on first request by its
 * Get…Handler method, that points at a static n_ callback. When Java calls the method, that
 * callback finds the managed peer and calls the virtual member, so a C# subclass override runs
 * instead. String arguments become JNI local references that are deleted in finally blocks once
 * the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Billboard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/billboard/BillboardAdBanner", DoNotGenerateAcw=true)]
	public class BillboardAdBanner : global::Android.Widget.RelativeLayout, global::Com.VelvaZa.Adocean.Internal.Mraid.IMraidWebviewInterface {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/field[@name='AD_ID']"
		[Register ("AD_ID")]
		public const string AdId = (string) "id_ad_banner";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/field[@name='WEBVIEW_DID_LOAD_FINISH_ACTION']"
		[Register ("WEBVIEW_DID_LOAD_FINISH_ACTION")]
		public const string WebviewDidLoadFinishAction = (string) "did_load_finish_ad_banner";

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table that resolves every
		/// method in this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's lookup table, so inherited binding helpers resolve
		/// members against this Java class rather than the layout base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java handle and managed type to the
		/// base binding code, both taken from _members so they match each other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this peer takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected BillboardAdBanner (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/constructor[@name='BillboardAdBanner' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.cybetor.sdk.adocean.internal.common.AdResponse'] and parameter[3][@type='com.cybetor.sdk.adocean.internal.mraid.MraidController'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;I)V", "")]
		public unsafe BillboardAdBanner (global::Android.Content.Context context, global::Com.VelvaZa.Adocean.Internal.Common.AdResponse response, global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController mraidController, int webViewLayerType)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already bound to this peer and creating another must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Argument slots live on the stack in the order of the Java constructor signature;
				// a null managed argument is passed as IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [2] = new JniArgumentValue ((mraidController == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mraidController).Handle);
				__args [3] = new JniArgumentValue (webViewLayerType);
				// Passing this.GetType() lets a managed subclass be created rather than the base
				// type; SetHandle binds the returned local reference to this peer and takes
				// ownership of it, and FinishCreateInstance then runs the Java constructor with
				// the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;I)V", this, __args);
			} finally {
				// Keeps the argument wrappers reachable until the JNI calls finish, so their Java
				// handles stay valid while Java reads them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (mraidController);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/constructor[@name='BillboardAdBanner' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.cybetor.sdk.adocean.internal.common.AdResponse'] and parameter[3][@type='com.cybetor.sdk.adocean.internal.mraid.MraidController'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;ILjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe BillboardAdBanner (global::Android.Content.Context context, global::Com.VelvaZa.Adocean.Internal.Common.AdResponse response, global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController mraidController, int webViewLayerType, string? strWidth, string? strHeight)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are turned into Java local references before the try block, and the
			// finally block deletes them whether or not construction throws.
			IntPtr native_strWidth = JNIEnv.NewString (strWidth);
			IntPtr native_strHeight = JNIEnv.NewString (strHeight);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				__args [2] = new JniArgumentValue ((mraidController == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mraidController).Handle);
				__args [3] = new JniArgumentValue (webViewLayerType);
				// Width and height reach Java as strings, not numbers, as the six-argument
				// signature requires; this constructor otherwise matches the four-argument one.
				__args [4] = new JniArgumentValue (native_strWidth);
				__args [5] = new JniArgumentValue (native_strHeight);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;ILjava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/cybetor/sdk/adocean/internal/common/AdResponse;Lcom/cybetor/sdk/adocean/internal/mraid/MraidController;ILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strWidth);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strHeight);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (response);
				global::System.GC.KeepAlive (mraidController);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to isLoaded, built once by GetIsLoadedHandler; the
		/// Register attribute on IsLoaded names that method.
		/// </summary>
		static Delegate? cb_isLoaded;
#pragma warning disable 0169
		static Delegate GetIsLoadedHandler ()
		{
			if (cb_isLoaded == null)
				cb_isLoaded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLoaded);
			return cb_isLoaded;
		}

		/// <summary>
		/// Java entry point: looks up the managed peer for native__this without taking ownership of
		/// the reference, then reads the virtual IsLoaded so an override supplies the answer.
		/// </summary>
		static bool n_IsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java isLoaded method virtually with no arguments; nothing is allocated, so the
		/// finally block has nothing to release.
		/// </summary>
		public virtual unsafe bool IsLoaded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/method[@name='isLoaded' and count(parameter)=0]"
			[Register ("isLoaded", "()Z", "GetIsLoadedHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLoaded.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to changeSize, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_changeSize_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetChangeSize_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_changeSize_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_changeSize_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ChangeSize_Ljava_lang_String_Ljava_lang_String_);
			return cb_changeSize_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings without owning them, because the calling Java frame still
		/// holds those references, then calls the virtual ChangeSize.
		/// </summary>
		static void n_ChangeSize_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strWidth, IntPtr native_strHeight)
		{
			global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? strWidth = JNIEnv.GetString (native_strWidth, JniHandleOwnership.DoNotTransfer);
			string? strHeight = JNIEnv.GetString (native_strHeight, JniHandleOwnership.DoNotTransfer);
			__this.ChangeSize (strWidth, strHeight);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/method[@name='changeSize' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("changeSize", "(Ljava/lang/String;Ljava/lang/String;)V", "GetChangeSize_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ChangeSize (string? strWidth, string? strHeight)
		{
			// Local references made here are deleted in the finally block even if Java throws, so
			// repeated size changes do not keep filling the JNI local reference table.
			IntPtr native_strWidth = JNIEnv.NewString (strWidth);
			IntPtr native_strHeight = JNIEnv.NewString (strHeight);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_strWidth);
				__args [1] = new JniArgumentValue (native_strHeight);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("changeSize.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strWidth);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strHeight);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to clearWebview, following the same lazy pattern as the
		/// other handlers.
		/// </summary>
		static Delegate? cb_clearWebview;
#pragma warning disable 0169
		static Delegate GetClearWebviewHandler ()
		{
			if (cb_clearWebview == null)
				cb_clearWebview = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearWebview);
			return cb_clearWebview;
		}

		/// <summary>
		/// Resolves the managed peer from the native pointer and calls ClearWebview, which runs a
		/// subclass override if one exists.
		/// </summary>
		static void n_ClearWebview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearWebview ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/method[@name='clearWebview' and count(parameter)=0]"
		[Register ("clearWebview", "()V", "GetClearWebviewHandler")]
		public virtual unsafe void ClearWebview ()
		{
			// Calls the Java clearWebview method virtually with no arguments, so the finally block
			// has nothing to release.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clearWebview.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to invokeJavascript, the member this class implements for
		/// IMraidWebviewInterface.
		/// </summary>
		static Delegate? cb_invokeJavascript_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInvokeJavascript_Ljava_lang_String_Handler ()
		{
			if (cb_invokeJavascript_Ljava_lang_String_ == null)
				cb_invokeJavascript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InvokeJavascript_Ljava_lang_String_);
			return cb_invokeJavascript_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the script text into a managed string without owning the Java reference, then
		/// dispatches to the virtual InvokeJavascript.
		/// </summary>
		static void n_InvokeJavascript_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_javaScript)
		{
			global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Adocean.Internal.Billboard.BillboardAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? javaScript = JNIEnv.GetString (native_javaScript, JniHandleOwnership.DoNotTransfer);
			__this.InvokeJavascript (javaScript);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.billboard']/class[@name='BillboardAdBanner']/method[@name='invokeJavascript' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("invokeJavascript", "(Ljava/lang/String;)V", "GetInvokeJavascript_Ljava_lang_String_Handler")]
		public virtual unsafe void InvokeJavascript (string? javaScript)
		{
			// The script goes to Java as one local string reference, which is deleted after the
			// call whether or not it succeeds.
			IntPtr native_javaScript = JNIEnv.NewString (javaScript);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_javaScript);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("invokeJavascript.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_javaScript);
			}
		}

		/// <summary>
		/// Binds every lookup in this class to the Java class name and to this managed type;
		/// class_ref, the constructors and all the method calls above depend on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/billboard/BillboardAdBanner", typeof (BillboardAdBanner));
	}
}
