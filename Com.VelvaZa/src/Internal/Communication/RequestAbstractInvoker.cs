/*
 * Gives managed code a proxy for Java objects of the abstract request type whose runtime class has
 * no managed wrapper of its own. Calls to B are passed through JNI to the Java implementation, and
 * the method is looked up by name and signature in the static _members table.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Internal.Communication {
	[global::Android.Runtime.RegisterAttribute ("com/cybetor/sdk/internal/communication/RequestAbstract", DoNotGenerateAcw=true)]
	internal class RequestAbstractInvoker : RequestAbstract {
		public RequestAbstractInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Member table shared by this proxy. It names the same Java class as the RegisterAttribute
		/// above, so both resolve against one JNI class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/cybetor/sdk/internal/communication/RequestAbstract", typeof (RequestAbstractInvoker));
		[global::Android.Runtime.RegisterAttribute ("b", "(Ljava/io/InputStream;)Ljava/lang/Object;", "GetB_Ljava_io_InputStream_Handler")]
		protected unsafe override global::Java.Lang.Object B (global::System.IO.Stream p0)
		{
			// Wraps the .NET stream as a Java InputStream local reference. The finally block
			// deletes that reference once the call returns, and keeps p0 reachable until then.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Abstract invocation dispatches to whichever Java subclass actually implements b.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("b.(Ljava/io/InputStream;)Ljava/lang/Object;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
