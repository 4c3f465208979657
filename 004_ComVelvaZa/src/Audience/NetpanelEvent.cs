using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Audience {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='NetpanelEvent']"
	[global::Android.Runtime.Register ("com/cybetor/sdk/audience/NetpanelEvent", DoNotGenerateAcw=true)]
	public partial class NetpanelEvent : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/audience/NetpanelEvent", typeof (NetpanelEvent));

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

		protected NetpanelEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.audience']/class[@name='NetpanelEvent']/constructor[@name='NetpanelEvent' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetpanelEvent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}
}
