/*
 * Exposes a Java exception class to managed code as a Java.Lang.Exception subclass. Each public
 * constructor mirrors one Java constructor signature. Each creates the Java object in three steps:
 * StartCreateInstance allocates it, SetHandle binds the new reference to this wrapper, and
 * FinishCreateInstance runs the Java constructor with the same arguments. Class handle, peer type
 * and method lookups all come from the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Internal.Communication {
	[global::Android.Runtime.RegisterAttribute ("com/cybetor/sdk/internal/communication/RequestException", DoNotGenerateAcw=true)]
	public class RequestException : global::Java.Lang.Exception {
		/// <summary>
		/// JNI class handle of the bound Java class. It hides the base class's class_ref with new
		/// so lookups made through this type use this class.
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
		/// The class and managed type at which this binding stops, which the runtime compares
		/// against the actual instance type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. transfer states whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected RequestException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/internal/communication/RequestException", typeof (RequestException));
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe RequestException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is being attached to this
			// managed peer. Returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance (@"()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}

		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe RequestException (string detailMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message is turned into a JNI local string reference, which the finally block
			// deletes after the Java constructor has run.
			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detailMessage);
				var __r = _members.InstanceMethods.StartCreateInstance (@"(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe RequestException (string detailMessage, global::Java.Lang.Throwable throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_detailMessage);
				// A null throwable is passed as a Java null cause instead of dereferencing it.
				__args [1] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (@"(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe RequestException (global::Java.Lang.Throwable throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same existing-handle check as the other constructors. This overload sets the cause
			// only and passes no message string, so nothing needs deleting afterwards.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (@"(Ljava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"(Ljava/lang/Throwable;)V", this, __args);
			} finally {
			}
		}

	}
}
