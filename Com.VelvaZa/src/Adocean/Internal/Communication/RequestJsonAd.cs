/*
 * Wraps the Java class RequestJsonAd so that instances handed over from Java can be held in
 * managed code. No constructor or method is exposed, so managed code only holds such objects and
 * passes them along.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Communication
{
    /// <java-name>com/cybetor/sdk/adocean/internal/communication/RequestJsonAd</java-name>
    [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/communication/RequestJsonAd", DoNotGenerateAcw=true)]
    public class RequestJsonAd : global::Java.Lang.Object
    {
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/communication/RequestJsonAd", typeof (RequestJsonAd));

        internal new static IntPtr class_ref {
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
        /// Only the runtime creates these wrappers, around Java objects that already exist.
        /// </summary>
        protected RequestJsonAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
