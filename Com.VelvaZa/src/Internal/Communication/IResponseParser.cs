using System;
using Android.Runtime;

namespace Com.VelvaZa.Internal.Communication {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/interface[@name='IResponseParser']"
	[Register ("com/cybetor/sdk/internal/communication/IResponseParser", "", "Com.VelvaZa.Internal.Communication.IResponseParserInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IResponseParser : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.internal.communication']/interface[@name='IResponseParser']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.net.HttpURLConnection']]"
		[Register ("parse", "(Ljava/net/HttpURLConnection;)Ljava/lang/Object;", "GetParse_Ljava_net_HttpURLConnection_Handler:Com.VelvaZa.Internal.Communication.IResponseParserInvoker, VelvaZa")]
		Java.Lang.Object? Parse (Java.Net.HttpURLConnection p0);

	}
}
