/*
 * Wraps a Java serializable holder of HttpCookie values. A and B read and write two Java instance
 * fields directly by name and type signature, with no Java getters or setters involved. Cookie
 * calls the Java getCookie method. GetGetCookieHandler and n_GetCookie form the path by which Java
 * calls back into a managed override of Cookie. The constructor creates the Java object from a
 * single HttpCookie.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Internal.Communication {
	[global::Android.Runtime.RegisterAttribute ("com/cybetor/sdk/internal/communication/SerializableCookie", DoNotGenerateAcw=true)]
	public class SerializableCookie : global::Java.Lang.Object, global::Java.IO.ISerializable {
		[global::Android.Runtime.RegisterAttribute ("a")]
		protected global::Java.Net.HttpCookie A {
			get {
				const string __id = "a.Ljava/net/HttpCookie;";
			
				// Reads the field as a local reference; GetObject with TransferLocalRef then takes
				// ownership of it.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Net.HttpCookie> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "a.Ljava/net/HttpCookie;";
			
				// Creates a local reference for the new value. The finally block deletes it, so
				// repeated assignments do not pile up local references.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __w = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __w);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("b")]
		protected global::Java.Net.HttpCookie B {
			get {
				const string __id = "b.Ljava/net/HttpCookie;";
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Net.HttpCookie> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "b.Ljava/net/HttpCookie;";
			
				// Same field-write sequence as A, aimed at the field named b.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __w = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __w);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// JNI class handle of the bound Java class, hiding the inherited class_ref.
		/// </summary>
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
		/// Wraps an existing Java object, taking over its reference or not depending on transfer.
		/// </summary>
		protected SerializableCookie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/internal/communication/SerializableCookie", typeof (SerializableCookie));
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/net/HttpCookie;)V", "")]
		public unsafe SerializableCookie (global::Java.Net.HttpCookie cookie) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast reaches Handle through Java.Lang.Object; a null cookie becomes a Java
				// null argument.
				__args [0] = new JniArgumentValue (cookie == null ? IntPtr.Zero : ((global::Java.Lang.Object) cookie).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (@"(Ljava/net/HttpCookie;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"(Ljava/net/HttpCookie;)V", this, __args);
			} finally {
				// Only the raw handle went into the argument array, so KeepAlive holds the cookie
				// wrapper, and its Java reference, live until the constructor has finished.
				global::System.GC.KeepAlive (cookie);
			}
		}

		/// <summary>
		/// Cached callback delegate, built on the first request and reused afterwards.
		/// </summary>
		static Delegate cb_getCookie;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the RegisterAttribute on the Cookie getter. It supplies the native callback
		/// used when a managed subclass overrides Cookie.
		/// </summary>
		static Delegate GetGetCookieHandler ()
		{
			if (cb_getCookie == null)
				cb_getCookie = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCookie);
			return cb_getCookie;
		}

		/// <summary>
		/// Java-to-managed entry point. It finds the managed peer without taking ownership of
		/// native__this (DoNotTransfer), reads Cookie, which may be overridden, and returns a fresh
		/// local reference to Java.
		/// </summary>
		static IntPtr n_GetCookie (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Internal.Communication.SerializableCookie __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Internal.Communication.SerializableCookie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Cookie);
		}
		#pragma warning restore 0169

		public virtual unsafe global::Java.Net.HttpCookie Cookie {
			[global::Android.Runtime.RegisterAttribute ("getCookie", "()Ljava/net/HttpCookie;", "GetGetCookieHandler")]
			get {
				const string __id = "getCookie.()Ljava/net/HttpCookie;";
			
				try {
					// Virtual invocation, so a Java-side override of getCookie is honoured.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Net.HttpCookie> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
