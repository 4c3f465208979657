/*
 * Wraps the Java NetpanelTrackerService so managed code can reach its singleton, its event queue
 * and its static clearing and release calls. Calls from managed code reach Java through _members
 * by method name plus JNI signature. The virtual TrackingEvents and AddEventToQueue also have
 * registered native callbacks, so a Java call on a managed subclass lands in the managed override.
 * ClearQueue and Release are static, take no arguments and return nothing.
 */
using Android.Runtime;
using Java.Interop;
using Java.Util;
using System;
using System.Collections.Generic;

namespace Com.VelvaZa.Audience.Internal {

// Metadata.xml XPath class reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='NetpanelTrackerService']"
[global::Android.Runtime.Register("com/cybetor/sdk/audience/internal/NetpanelTrackerService", DoNotGenerateAcw=true)]
public class NetpanelTrackerService : global::Java.Lang.Object {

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

	protected NetpanelTrackerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Every read calls the static Java getSingleton and wraps the returned local reference, taking
	/// ownership of it; nothing is cached on the managed side, and a Java null gives null.
	/// </summary>
	public static unsafe global::Com.VelvaZa.Audience.Internal.NetpanelTrackerService Singleton {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='NetpanelTrackerService']/method[@name='getSingleton' and count(parameter)=0]"
		[Register ("getSingleton", "()Lcom/cybetor/sdk/audience/internal/NetpanelTrackerService;", "GetGetSingletonHandler")]
		get {
			try {
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (
					"getSingleton.()Lcom/cybetor/sdk/audience/internal/NetpanelTrackerService;", null);
				return global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.Internal.NetpanelTrackerService> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	#pragma warning disable 0169
	/// <summary>
	/// Cached callback delegate for getTrackingEvents, built at most once.
	/// </summary>
	static Delegate cb_getTrackingEvents;
	#pragma warning restore 0169

	/// <summary>
	/// Named in the Register attribute on TrackingEvents; it creates the JNINativeWrapper delegate
	/// on first request and returns the cached one afterwards.
	/// </summary>
	static Delegate GetGetTrackingEventsHandler ()
	{
		if (cb_getTrackingEvents == null)
			cb_getTrackingEvents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackingEvents);
		return cb_getTrackingEvents;
	}

	/// <summary>
	/// Java-to-managed path for getTrackingEvents. It finds the managed wrapper without taking
	/// ownership of the Java reference, reads the possibly overridden TrackingEvents, and returns a
	/// new local reference for Java to use.
	/// </summary>
	static IntPtr n_GetTrackingEvents (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.VelvaZa.Audience.Internal.NetpanelTrackerService __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.Internal.NetpanelTrackerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.TrackingEvents);
	}

	/// <summary>
	/// Invoked virtually, so a Java-side override of getTrackingEvents runs; the returned queue is
	/// wrapped as IQueue and its local reference is released by the wrapper.
	/// </summary>
	public virtual unsafe global::Java.Util.IQueue TrackingEvents {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='NetpanelTrackerService']/method[@name='getTrackingEvents' and count(parameter)=0]"
		[Register ("getTrackingEvents", "()Ljava/util/Queue;", "GetGetTrackingEventsHandler")]
		get {
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (
					"getTrackingEvents.()Ljava/util/Queue;", this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.IQueue> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	#pragma warning disable 0169
	/// <summary>
	/// Cached callback delegate for addEventToQueue, built at most once by the handler getter
	/// below.
	/// </summary>
	static Delegate cb_addEventToQueue_Lcom_velvaza_audience_NetpanelEvent_;
	#pragma warning restore 0169

	static Delegate GetAddEventToQueue_Lcom_velvaza_audience_NetpanelEvent_Handler ()
	{
		if (cb_addEventToQueue_Lcom_velvaza_audience_NetpanelEvent_ == null)
			cb_addEventToQueue_Lcom_velvaza_audience_NetpanelEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddEventToQueue_Lcom_velvaza_audience_NetpanelEvent_);
		return cb_addEventToQueue_Lcom_velvaza_audience_NetpanelEvent_;
	}

	/// <summary>
	/// Java-to-managed path for addEventToQueue. The event is wrapped with DoNotTransfer because
	/// the reference still belongs to the Java caller.
	/// </summary>
	static void n_AddEventToQueue_Lcom_velvaza_audience_NetpanelEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_auEvent)
	{
		global::Com.VelvaZa.Audience.Internal.NetpanelTrackerService __this = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.Internal.NetpanelTrackerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.VelvaZa.Audience.NetpanelEvent? auEvent = global::Java.Lang.Object.GetObject<global::Com.VelvaZa.Audience.NetpanelEvent> (native_auEvent, JniHandleOwnership.DoNotTransfer);
		__this.AddEventToQueue (auEvent!);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='NetpanelTrackerService']/method[@name='addEventToQueue' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.audience.NetpanelEvent']]"
	[Register ("addEventToQueue", "(Lcom/cybetor/sdk/audience/NetpanelEvent;)V", "GetAddEventToQueue_Lcom_velvaza_audience_NetpanelEvent_Handler")]
	public virtual unsafe void AddEventToQueue (global::Com.VelvaZa.Audience.NetpanelEvent? auEvent)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((auEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) auEvent).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addEventToQueue.(Lcom/cybetor/sdk/audience/NetpanelEvent;)V", this, __args);
		} finally {
			// Keeps the managed event reachable until the Java call returns, so its handle stays
			// valid for the whole call.
			global::System.GC.KeepAlive (auEvent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='NetpanelTrackerService']/method[@name='clearQueue' and count(parameter)=0]"
	[Register ("clearQueue", "()V", "")]
	public static unsafe void ClearQueue ()
	{
		try {
			// Static call with no arguments, hence the null argument pointer.
			_members.StaticMethods.InvokeVoidMethod ("clearQueue.()V", null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.audience.internal']/class[@name='NetpanelTrackerService']/method[@name='release' and count(parameter)=0]"
	[Register ("release", "()V", "")]
	public static unsafe void Release ()
	{
		try {
			_members.StaticMethods.InvokeVoidMethod ("release.()V", null);
		} finally {
		}
	}

	/// <summary>
	/// Member table for com/cybetor/sdk/audience/internal/NetpanelTrackerService; every Java call
	/// in this class is looked up through it.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/audience/internal/NetpanelTrackerService", typeof (NetpanelTrackerService));
}
}
