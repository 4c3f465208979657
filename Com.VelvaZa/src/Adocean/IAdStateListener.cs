using Android.Runtime;

namespace Com.VelvaZa.Adocean {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cybetor.sdk.adocean']/interface[@name='IAdStateListener']"
	[Register ("com/cybetor/sdk/adocean/AdStateListener", "", "Com.VelvaZa.Adocean.IAdStateListenerInvoker")]
	public interface IAdStateListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean']/interface[@name='IAdStateListener']/method[@name='onAdClosed' and count(parameter)=0]"
		[Register ("onAdClosed", "()V", "GetOnAdClosedHandler:Com.VelvaZa.Adocean.IAdStateListenerInvoker, VelvaZa")]
		void OnAdClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean']/interface[@name='IAdStateListener']/method[@name='onAdReady' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onAdReady", "(Z)V", "GetOnAdReady_ZHandler:Com.VelvaZa.Adocean.IAdStateListenerInvoker, VelvaZa")]
		void OnAdReady (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean']/interface[@name='IAdStateListener']/method[@name='onContentReady' and count(parameter)=0]"
		[Register ("onContentReady", "()V", "GetOnContentReadyHandler:Com.VelvaZa.Adocean.IAdStateListenerInvoker, VelvaZa")]
		void OnContentReady ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cybetor.sdk.adocean']/interface[@name='IAdStateListener']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onFail", "(Ljava/lang/Throwable;)V", "GetOnFail_Ljava_lang_Throwable_Handler:Com.VelvaZa.Adocean.IAdStateListenerInvoker, VelvaZa")]
		void OnFail (Java.Lang.Throwable p0);

	}
}
