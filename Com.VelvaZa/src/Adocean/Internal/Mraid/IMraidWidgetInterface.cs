using System;
using Android.Runtime;

namespace Com.VelvaZa.Adocean.Internal.Mraid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWidgetInterface']"
	[Register ("com/cybetor/sdk/adocean/internal/mraid/MraidWidgetInterface", "", "Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterfaceInvoker")]
	public interface IMraidWidgetInterface : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWidgetInterface']/method[@name='closeWidget' and count(parameter)=0]"
		[Register ("closeWidget", "()V", "GetCloseWidgetHandler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterfaceInvoker, VelvaZa")]
		void CloseWidget ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWidgetInterface']/method[@name='openUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("openUrl", "(Ljava/lang/String;)V", "GetOpenUrl_Ljava_lang_String_Handler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterfaceInvoker, VelvaZa")]
		void OpenUrl (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWidgetInterface']/method[@name='setOrientationProperties' and count(parameter)=1 and parameter[1][@type='com.cybetor.sdk.adocean.internal.mraid.MraidController.OrientationProperties']]"
		[Register ("setOrientationProperties", "(Lcom/cybetor/sdk/adocean/internal/mraid/MraidController$OrientationProperties;)V", "GetSetOrientationProperties_Lcom_velvaza_adocean_internal_mraid_MraidController_OrientationProperties_Handler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterfaceInvoker, VelvaZa")]
		void SetOrientationProperties (global::Com.VelvaZa.Adocean.Internal.Mraid.MraidController.OrientationProperties p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidWidgetInterface']/method[@name='useCustomClose' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useCustomClose", "(Z)V", "GetUseCustomClose_ZHandler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidWidgetInterfaceInvoker, VelvaZa")]
		void UseCustomClose (bool p0);

	}
}
