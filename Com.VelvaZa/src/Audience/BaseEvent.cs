/*
 * Managed binding that lets C# drive the audience SDK's Java BaseEvent class and its nested Java
 * enum EventType through JNI. Each member finds its Java field or method by the name-and-signature
 * string in __id, through a static JniPeerMembers per Java class, so these strings must match the
 * Java side exactly. An instance only wraps an existing Java object. A caller picks an EventType
 * constant, passes it to SetEventType and calls SendEvent, and both calls are forwarded to that
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Audience {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/audience/BaseEvent", DoNotGenerateAcw=true)]
	public abstract partial class BaseEvent : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent.EventType']"
		[global::Android.Runtime.Register ("com/cybetor/sdk/audience/BaseEvent$EventType", DoNotGenerateAcw=true)]
		public sealed partial class EventType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent.EventType']/field[@name='FULL_PAGEVIEW']"
			[Register ("FULL_PAGEVIEW")]
			public static global::Com.VelvaZa.Audience.BaseEvent.EventType FullPageview {
				// Each read goes to Java. It fetches the static field FULL_PAGEVIEW by name and
				// type signature, so every access costs a JNI call.
				get {
					const string __id = "FULL_PAGEVIEW.Lcom/cybetor/sdk/audience/BaseEvent$EventType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the local JNI reference to the wrapper, which frees
					// it. GetObject returns the managed EventType for that Java constant.
					return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseEvent.EventType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent.EventType']/field[@name='PARTIAL_PAGEVIEW']"
			[Register ("PARTIAL_PAGEVIEW")]
			public static global::Com.VelvaZa.Audience.BaseEvent.EventType PartialPageview {
				// Same lookup as FullPageview, for the PARTIAL_PAGEVIEW field.
				get {
					const string __id = "PARTIAL_PAGEVIEW.Lcom/cybetor/sdk/audience/BaseEvent$EventType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.BaseEvent.EventType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The nested enum needs its own member cache because its Java class differs from
			/// BaseEvent's. The field IDs named by the __id strings are resolved through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/audience/BaseEvent$EventType", typeof (EventType));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType name the bound Java class and managed type, so the
			/// runtime can tell calls on the bound type from calls on a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap an existing Java enum constant. The transfer argument
			/// says whether the wrapper takes over the JNI reference.
			/// </summary>
			internal EventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/audience/BaseEvent", typeof (BaseEvent));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Protected because the class is abstract. A subclass passes in the handle of the Java
		/// object it wraps.
		/// </summary>
		protected BaseEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lcom/cybetor/sdk/audience/BaseConfig;", "")]
		protected abstract global::Com.VelvaZa.Audience.BaseConfig A ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent']/method[@name='setEventType' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.audience.BaseEvent.EventType']]"
		[Register ("setEventType", "(Lcom/cybetor/sdk/audience/BaseEvent$EventType;)V", "")]
		public virtual unsafe void SetEventType (global::Com.VelvaZa.Audience.BaseEvent.EventType eventType)
		{
			const string __id = "setEventType.(Lcom/cybetor/sdk/audience/BaseEvent$EventType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null eventType reaches Java as a null reference. Otherwise the wrapper's raw
				// handle is passed.
				__args [0] = new JniArgumentValue ((eventType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper alive until the JNI call returns, so its handle isn't freed
				// while Java still uses the raw pointer.
				global::System.GC.KeepAlive (eventType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='BaseEvent']/method[@name='sendEvent' and count(parameter)=0]"
		[Register ("sendEvent", "()V", "")]
		public virtual unsafe void SendEvent ()
		{
			const string __id = "sendEvent.()V";
			try {
				// There are no arguments, so null stands in for the argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
