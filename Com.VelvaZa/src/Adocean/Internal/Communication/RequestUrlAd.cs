/*
 * Wraps the Java class RequestUrlAd as an opaque managed handle; it exposes no members, and since
 * its only constructor takes an existing Java reference, managed code cannot create one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VelvaZa.Adocean.Internal.Communication
{
    /// <java-name>com/cybetor/sdk/adocean/internal/communication/RequestUrlAd</java-name>
    [global::Android.Runtime.Register ("com/cybetor/sdk/adocean/internal/communication/RequestUrlAd", DoNotGenerateAcw=true)]
    public class RequestUrlAd : global::Java.Lang.Object
    {
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/cybetor/sdk/adocean/internal/communication/RequestUrlAd", typeof (RequestUrlAd));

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
        /// Only entry point for a wrapper, used by the runtime when an existing RequestUrlAd
        /// reaches managed code.
        /// </summary>
        protected RequestUrlAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
