/*
 * Exposes static helpers of the Java UtilsAudience class: one reads a device identifier, one reads
 * a saved identifier, and one turns an event into a URI string. Each helper calls its Java static
 * method by name and signature through _members. It then converts the returned Java string to a
 * .NET string and releases the local reference. The public constructor creates a new Java
 * instance, and the protected one wraps an existing reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.VelvaZa.Audience.Internal {
// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='UtilsAudience']"
[global::Android.Runtime.Register("com/cybetor/sdk/audience/internal/UtilsAudience", DoNotGenerateAcw=true)]
public class UtilsAudience : global::Java.Lang.Object {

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

	protected UtilsAudience (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='UtilsAudience']/constructor[@name='UtilsAudience' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe UtilsAudience () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If the base constructor already attached a Java object, creating another one is skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// The Java object is made for the runtime type, bound to this wrapper with ownership
			// of the local reference, and then finished with the ()V constructor.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	/// <summary>
	/// Calls the static getDeviceId on every read; JNIEnv.GetString takes the local reference,
	/// frees it, and yields null when Java returns null.
	/// </summary>
	public static unsafe string? DeviceId {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='UtilsAudience']/method[@name='getDeviceId' and count(parameter)=0]"
		[Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler")]
		get {
			try {
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (
					"getDeviceId.()Ljava/lang/String;", null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// A separate Java call from DeviceId that uses the same conversion; nothing here links the two
	/// values.
	/// </summary>
	public static unsafe string? SavedDeviceId {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='UtilsAudience']/method[@name='getSavedDeviceId' and count(parameter)=0]"
		[Register ("getSavedDeviceId", "()Ljava/lang/String;", "GetGetSavedDeviceIdHandler")]
		get {
			try {
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (
					"getSavedDeviceId.()Ljava/lang/String;", null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='UtilsAudience']/method[@name='getUri' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.audience.BaseEvent']]"
	[Register ("getUri", "(Lcom/cybetor/sdk/audience/BaseEvent;)Ljava/lang/String;", "")]
	public static unsafe string? GetUri (global::Com.VelvaZa.Audience.BaseEvent e)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event is passed as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getUri.(Lcom/cybetor/sdk/audience/BaseEvent;)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the event reachable until the Java call has returned, so its handle is not
			// collected mid-call.
			global::System.GC.KeepAlive (e);
		}
	}

	/// <summary>
	/// Member table for com/cybetor/sdk/audience/internal/UtilsAudience; all static and constructor
	/// calls above resolve through it.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/audience/internal/UtilsAudience", typeof (UtilsAudience));
}
}
