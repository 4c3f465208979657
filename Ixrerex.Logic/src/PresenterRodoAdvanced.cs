/*
 * Drives the advanced RODO screen, where a switch sets acceptance directly. Toggling the switch
 * logs the new value as an event property, writes it to both the accepted and auto-accept flags,
 * and sends it to the server. UpdateView fills the text when the view provides one and always
 * syncs the switch. The remaining handlers close the screen or open a mail app with a fixed
 * recipient and subject.
 */
using System.Collections.Generic;
using Ixrerex.DataSource;
using QuadeTra;

namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IPresenterRodoAdvanced" />
    public class PresenterRodoAdvanced : PresenterBase<IInteractorRodoAdvanced, IRoutingRodoAdvanced, IViewRodoAdvanced>, IPresenterRodoAdvanced
    {
        /// <summary>
        /// Recipient and subject passed unchanged to Routing.OpenMailApp by
        /// OnRodoMasterContactClick.
        /// </summary>
        private const string RodoMasterMail = "iod@publisher.example";
        private const string RodoMasterMailTitle = "Polityka Prywatności w aplikacji Wiadomości24";

        private IHelperDeviceId _helperDeviceId;

        /// <inheritdoc cref="IPresenterRodoAdvanced" />
        public PresenterRodoAdvanced(IInteractorRodoAdvanced interactor, IRoutingRodoAdvanced routing, IViewRodoAdvanced view, IHelperDeviceId helperDeviceId = null)
          : base(interactor, routing, view)
        {
	        _helperDeviceId = helperDeviceId ?? new HelperDeviceId();
        }

	    /// <inheritdoc cref="IPresenterRodoAdvanced" />
	    public void UpdateView()
        {
            string rodoText = View.GetRodoText();
            if (!string.IsNullOrEmpty(rodoText))
            {
                View.SetRodoText(rodoText);
            }

            // Runs even when the text is empty, so the switch always mirrors the stored
            // auto-accept flag.
            View.SetRodoAccepted(Interactor.IsRodoAutoAccept());
        }

        /// <inheritdoc cref="IPresenterRodoAdvanced" />
        public void SendPageViewStats()
        {
            QuadeTraManager.SendPageView(Stats.EventName_PageView_RodoAdvanced);
        }

        /// <inheritdoc cref="IPresenterRodoAdvanced" />
		public void OnBack()
        {
            QuadeTraManager.SendStatsForEvent(Stats.EventName_RodoAdvanced_TapOnBackButton, Stats.ScreenName_RodoAdvanced);

            Routing.CloseScreen();
        }

        /// <inheritdoc cref="IPresenterRodoAdvanced" />
        public void OnRodoMasterContactClick()
        {
            Routing.OpenMailApp(RodoMasterMail, RodoMasterMailTitle);
        }

        /// <inheritdoc cref="IPresenterRodoAdvanced" />
        public void OnRodoAccepted(bool accepted)
        {
            //
            // Thanks to this below, statistics are being sent not only after closing RODO, but also by changing Accept switch.
            //
            Dictionary<string, string> properties = new Dictionary<string, string>();
            // The flag is logged through bool.ToString(), so the property value is "True" or
            // "False".
            properties.Add(Stats.RodoAdvancedAcceptedRegulationsFlag, accepted.ToString());
            QuadeTraManager.SendStatsForEvent(Stats.EventName_RodoAdvanced_AcceptRegulationsSwitch, Stats.ScreenName_RodoAdvanced, properties);

            Interactor.SetRodoAccepted(accepted);
            // Both flags take the switch value, unlike the main screen, which derives accepted
            // from auto-accept.
            Interactor.SetRodoAutoAccept(accepted);

            RodoAcceptance rodoAcceptance = new RodoAcceptance(accepted, accepted);
			string uniqueId = _helperDeviceId.GetDeviceId();

	        // Unlike the main screen, this sends refusals too, e.g. switching off sends (false,
	        // false) with the device id.
	        Interactor.SendRodoStatistics(rodoAcceptance, uniqueId);
        }
    }
}
