/*
 * Binds a Java subclass of EventData that adds a nullable Integer PartID, while inheriting the
 * five EventData properties and their JNI forwarding. Unlike EventData it is not abstract, so it
 * can be created directly, and it needs no invoker type. Its own class_ref, _members,
 * ThresholdClass and ThresholdType hide the base ones, so the constructor and the PartID accessors
 * resolve against this Java class. PartID uses the same two-way scheme: the managed getter and
 * setter call Java virtually, and the cached cb_* delegates give Java a route back to managed
 * overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Stream {
	/// <java-name>
	/// com/cybetor/sdk/stream/EventProgramData
	/// </java-name>
	[global::Android.Runtime.Register ("com/cybetor/sdk/stream/EventProgramData", DoNotGenerateAcw=true)]
	public class EventProgramData : global::Com.VelvaZa.Stream.EventData {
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
		/// Declared with new so lookups made from this class use EventProgramData's Java class, not
		/// the base one.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/cybetor/sdk/stream/EventProgramData", typeof (EventProgramData));

		protected EventProgramData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{}

		static Delegate cb_getPartID;
		static Delegate cb_setPartID_Ljava_lang_Integer_;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EventProgramData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java object creation when a handle already exists, as in the base constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type so a managed subclass of EventProgramData gets its own
				// matching Java object.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates the PartID getter callback once and returns the cached delegate on later
		/// requests.
		/// </summary>
		static Delegate GetGetPartIDHandler ()
		{
			if (cb_getPartID == null)
				cb_getPartID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPartID);
			return cb_getPartID;
		}

		/// <summary>
		/// Reads PartID from the managed peer (possibly an override) and hands Java a new local
		/// reference, or a zero handle for null.
		/// </summary>
		static IntPtr n_GetPartID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VelvaZa.Stream.EventProgramData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventProgramData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PartID);
		}

		static Delegate GetSetPartID_Ljava_lang_Integer_Handler ()
		{
			if (cb_setPartID_Ljava_lang_Integer_ == null)
				cb_setPartID_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPartID_Ljava_lang_Integer_);
			return cb_setPartID_Ljava_lang_Integer_;
		}

		static void n_SetPartID_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_partID)
		{
			global::Com.VelvaZa.Stream.EventProgramData __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Stream.EventProgramData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Integer handle stays owned by the Java caller, so it is wrapped without taking
			// ownership.
			global::Java.Lang.Integer partID = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_partID, JniHandleOwnership.DoNotTransfer);
			__this.PartID = partID;
		}

		public virtual unsafe global::Java.Lang.Integer PartID {
			[Register ("getPartID", "()Ljava/lang/Integer;", "GetGetPartIDHandler")]
			get {
				const string __id = "getPartID.()Ljava/lang/Integer;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPartID", "(Ljava/lang/Integer;)V", "GetSetPartID_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setPartID.(Ljava/lang/Integer;)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null PartID is sent to Java as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call has returned, so its
					// handle cannot be released while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
