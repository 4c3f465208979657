/*
 * Exposes Java static user agent getters as read-only static string properties. Each property
 * calls a no-argument static Java method and converts the returned java.lang.String into a .NET
 * string. The parameterless constructor creates a Java instance, but none of the properties needs
 * one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Internal.Communication {
	[global::Android.Runtime.RegisterAttribute ("com/cybetor/sdk/internal/communication/UserAgentBuilder", DoNotGenerateAcw=true)]
	public class UserAgentBuilder : global::Java.Lang.Object {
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

		protected UserAgentBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Member table used by the constructor and by the static lookups below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/internal/communication/UserAgentBuilder", typeof (UserAgentBuilder));
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe UserAgentBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java object already exists for this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance (@"()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}

		}

		/// <summary>
		/// Reads a string from the Java static method getOriginalWebViewUAClient; nothing is cached
		/// on the managed side.
		/// </summary>
		public static unsafe string OriginalWebViewUAClient {
			[global::Android.Runtime.RegisterAttribute ("getOriginalWebViewUAClient", "()Ljava/lang/String;", "GetGetOriginalWebViewUAClientHandler")]
			get {
				const string __id = "getOriginalWebViewUAClient.()Ljava/lang/String;";
			
				try {
					// Passes null as the argument pointer because the method takes no parameters.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetString converts the Java string and, with TransferLocalRef, releases the
					// returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls getUserAgent fresh on every read.
		/// </summary>
		public static unsafe string UserAgent {
			[global::Android.Runtime.RegisterAttribute ("getUserAgent", "()Ljava/lang/String;", "GetGetUserAgentHandler")]
			get {
				const string __id = "getUserAgent.()Ljava/lang/String;";
			
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Backed by a separate Java method, getUserAgentMainThread, not by getUserAgent; the
		/// conversion to a .NET string works the same way.
		/// </summary>
		public static unsafe string UserAgentMainThread {
			[global::Android.Runtime.RegisterAttribute ("getUserAgentMainThread", "()Ljava/lang/String;", "GetGetUserAgentMainThreadHandler")]
			get {
				const string __id = "getUserAgentMainThread.()Ljava/lang/String;";
			
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
