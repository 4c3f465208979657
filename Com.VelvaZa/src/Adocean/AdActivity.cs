/*
 * Binds the Java class com/cybetor/sdk/adocean/AdActivity to a managed type derived from
 * InterstitialAdActivity. JNI type lookups go through the shared _members table, and a Java peer
 * is created when the type is constructed from managed code.
 */
using Android.Runtime;
using Com.VelvaZa.Adocean.Internal.Interstitial;
using Java.Interop;
using System;

namespace Com.VelvaZa.Adocean {
// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.adocean']/class[@name='AdActivity']"
[global::Android.Runtime.Register("com/cybetor/sdk/adocean/AdActivity", DoNotGenerateAcw=true)]
public class AdActivity : global::Com.VelvaZa.Adocean.Internal.Interstitial.InterstitialAdActivity {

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

	protected AdActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.adocean']/class[@name='AdActivity']/constructor[@name='AdActivity' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe AdActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If the base constructor already attached a Java object, no second Java instance is
		// created.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// StartCreateInstance yields a Java object for the runtime type, and SetHandle binds
			// it to this wrapper, taking over the local reference. FinishCreateInstance then
			// completes construction with the ()V constructor, so the handle is attached before
			// that step runs.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	/// <summary>
	/// Holds the JNI class name and managed type; the class handle, ThresholdClass and
	/// ThresholdType are all read from this one table.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/AdActivity", typeof (AdActivity));
}
}
