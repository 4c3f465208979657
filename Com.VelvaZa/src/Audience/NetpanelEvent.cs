/*
 * Managed binding over the audience SDK's Java NetpanelEvent class, with no members of its own. It
 * only wraps an existing Java object through the handle given to its protected constructor. Like
 * BaseEvent, it keeps one static JniPeerMembers for its Java class, and ThresholdClass and
 * ThresholdType name that class for the runtime.
 */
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
	}
}
