/*
 * Tracks which of the two main tabs is active, shows the matching view, and forwards the
 * new-article count from the home presenter to the tab bar. Through the event bus it saves the
 * current tab to app state when the home or browse presenter announces a city-select navigation,
 * then drops all its subscriptions. It switches to Home when the home presenter returns from the
 * background. `UpdateView` restores a saved tab once, deleting the stored value after use.
 */
using Ixrerex.DataSource;
using NordaZa;
using System;

namespace Ixrerex.Logic
{
    public class PresenterMain : PresenterBase<IInteractorMain, IRoutingMain, IViewMain>, IPresenterMain
    {
        private MainTabs _currentTab;

        // ---------------------------------
        // -------------- IN ---------------
        // ---------------------------------

        public PresenterMain(IInteractorMain interactor, IRoutingMain routing, IViewMain view) : base(interactor, routing, view)
        {
            SubscribeOnEventBus();
        }

        public void UpdateView()
        {
            RestoreCurrentTab();
        }

        public void SendPageViewStats()
        {
        }

        public void OnHomeTabButtonClick()
        {
            if (_currentTab != MainTabs.Home)
            {
                QuadeTra.QuadeTraManager.SendCybetorPageView("tab Najnowsze  -->  [Home]");

                QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Main_NewsTab, Stats.ScreenName_Home);            // QuadeTra - przygladanie sie przyciskowi "najnowsze" - jest to 1. probka danych w przypadku "podgladania" sprzed wejscia do apki

                _currentTab = MainTabs.Home;
                ShowCurrentTab();
            }
            else
            {
                // Tapping the active Home tab again asks the home presenter to scroll to its first
                // article.
                EventBus.Instance.Send<PresenterMain>(this, EventChannel.ScrollArticlesToBeginning);
            }
        }

        public void OnBrowseTabButtonClick()
        {
            if (_currentTab != MainTabs.Browse)
            {
                QuadeTra.QuadeTraManager.SendCybetorPageView("tab Przeglądaj  -->  [Browse]");

                QuadeTra.QuadeTraManager.SendStatsForEvent(Stats.EventName_Main_BrowseTab, Stats.ScreenName_Home);               // QuadeTra - przygladanie sie przyciskowi "przegladaj" - jest to 1. probka danych w przypadku "podgladania" sprzed wejscia do apki 

                _currentTab = MainTabs.Browse;
                ShowCurrentTab();
            }
        }

        public void OnNewArticlesCount(int newArticleCount)
        {
            View.SetNewArticlesCount(newArticleCount);
        }

        // ---------------------------------
        // -------------- OUT --------------
        // ---------------------------------

        private void SubscribeOnEventBus()
        {
            EventBus.Instance.Subscribe<PresenterHome>(this, EventChannel.SaveAppStateBeforeCitySelect, sender => 
            {
                SaveCurrentTab();
                // After the first save notice all three subscriptions are removed, so later
                // messages on these channels no longer reach this instance.
                UnsubscribeOnEventBus();
            });

            EventBus.Instance.Subscribe<PresenterBrowse>(this, EventChannel.SaveAppStateBeforeCitySelect, sender =>
            {
                SaveCurrentTab();
                UnsubscribeOnEventBus();
            });

            EventBus.Instance.Subscribe<PresenterHome>(this, EventChannel.GoToHomeScreenAfterBackFromBackgroundMode, sender =>
            {
                _currentTab = MainTabs.Home;
                ShowCurrentTab();
            });
        }

        private void UnsubscribeOnEventBus()
        {
            EventBus.Instance.Unsubscribe<PresenterHome>(this,     EventChannel.SaveAppStateBeforeCitySelect);
            EventBus.Instance.Unsubscribe<PresenterBrowse>(this,   EventChannel.SaveAppStateBeforeCitySelect);
            EventBus.Instance.Unsubscribe<PresenterHome>(this,     EventChannel.GoToHomeScreenAfterBackFromBackgroundMode);
        }

        private void SaveCurrentTab()
        {
            View.SetAppStateCurrentTab(AppStateName.CurrentTabIndex, (int)_currentTab);
        }

        private void RestoreCurrentTab()
        {
            int value = View.GetAppStateCurrentTab(AppStateName.CurrentTabIndex);

            // A stored value of zero or less falls back to Home; a positive value is used once and
            // then deleted, so a later `UpdateView` starts from Home.
            if (value > 0)
            {
                _currentTab = (MainTabs)value;
                View.DeleteAppStateCurrentTab(AppStateName.CurrentTabIndex);
            }
            else
            {
                _currentTab = MainTabs.Home;
            }

            ShowCurrentTab();
        }

        private void ShowCurrentTab()
        {
            // Any tab value other than Home or Browse leaves the displayed view unchanged.
            switch (_currentTab)
            {
                case MainTabs.Home:
                    {
                        View.ShowHomeView();
                    }
                    break;

                case MainTabs.Browse:
                    {
                        View.ShowBrowseView();
                    }
                    break;
            }
        }
    }
}
