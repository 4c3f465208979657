using System;
using Android.Runtime;

namespace Com.VelvaZa.Adocean.Internal.Mraid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWebviewInterface']"
	[Register ("com/cybetor/sdk/adocean/internal/mraid/MraidWebviewInterface", "", "Com.VelvaZa.Adocean.Internal.Mraid.IMraidWebviewInterfaceInvoker")]
	public interface IMraidWebviewInterface : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWebviewInterface']/method[@name='invokeJavascript' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("invokeJavascript", "(Ljava/lang/String;)V", "GetInvokeJavascript_Ljava_lang_String_Handler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidWebviewInterfaceInvoker, VelvaZa")]
		void InvokeJavascript (string p0);

	}
}
