using Android.Runtime;

namespace Com.VelvaZa.Adocean.Internal.Mraid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidControllerListenerInterface']"
	[Register ("com/cybetor/sdk/adocean/internal/mraid/MraidControllerListenerInterface", "", "Com.VelvaZa.Adocean.Internal.Mraid.IMraidControllerListenerInterfaceInvoker")]
	public interface IMraidControllerListenerInterface : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidControllerListenerInterface']/method[@name='onClosed' and count(parameter)=0]"
		[Register ("onClosed", "()V", "GetOnClosedHandler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidControllerListenerInterfaceInvoker, VelvaZa")]
		void OnClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidControllerListenerInterface']/method[@name='onLoaded' and count(parameter)=0]"
		[Register ("onLoaded", "()V", "GetOnLoadedHandler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidControllerListenerInterfaceInvoker, VelvaZa")]
		void OnLoaded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean.internal.mraid']/interface[@name='MraidControllerListenerInterface']/method[@name='setIsAdVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsAdVisible", "(Z)V", "GetSetIsAdVisible_ZHandler:Com.VelvaZa.Adocean.Internal.Mraid.IMraidControllerListenerInterfaceInvoker, VelvaZa")]
		void SetIsAdVisible (bool p0);

	}
}
