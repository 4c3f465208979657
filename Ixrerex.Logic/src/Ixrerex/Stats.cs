/*
 * Collects string constants for screen tracking: screen names, event names, event parameter keys
 * and user-level keys. The file holds values only and sends nothing itself. Screen names are
 * Polish display text, while event names are lowercase ASCII with underscores.
 */
namespace Ixrerex
{
    /// <summary>
    /// Because these are const, each value is copied into the calling code at compile time. A
    /// change reaches another assembly only after that assembly is rebuilt.
    /// </summary>
    public sealed class Stats
    {
        /// <summary>
        /// Human-readable screen names, one per screen, including the Rodo sheet and its advanced
        /// settings screen.
        /// </summary>
        public const string ScreenName_Splash = "Ekran Splash";
        public const string ScreenName_AppUpdate = "Ekran Aktualizacji";
        public const string ScreenName_CitySelect = "Ekran Wyboru Miasta";
        public const string ScreenName_CitySearch = "Ekran Wyszukiwania Miasta";
        public const string ScreenName_Home = "Ekran Główny";
        public const string ScreenName_Settings = "Ekran Ustawienia";
        public const string ScreenName_WebView = "Ekran WebView";
        public const string ScreenName_Browse = "Ekran Przeglądaj";
        public const string ScreenName_Rodo = "Ekran Płachta Rodo";
        public const string ScreenName_RodoAdvanced = "Ekran Rodo Zaawansowane";
        /// <summary>
        /// Page-view event names, one for each screen listed above, with diacritics dropped from
        /// the Polish words.
        /// </summary>
        public const string EventName_PageView_Splash = "pv_ekran_splash";
        public const string EventName_PageView_AppUpdate = "pv_ekran_aktualizacji";
        public const string EventName_PageView_Home = "pv_ekran_glowny";
        public const string EventName_PageView_Settings = "pv_ekran_ustawienia";
        public const string EventName_PageView_CitySelect = "pv_ekran_wyboru_miasta";
        public const string EventName_PageView_CitySearch = "pv_ekran_wyszukiwania_miasta";
        public const string EventName_PageView_WebView = "pv_ekran_webview";
        public const string EventName_PageView_Rodo = "pv_ekran_rodo";
        public const string EventName_PageView_RodoAdvanced = "pv_ekran_rodo_zaawansowane";
        public const string EventName_PageView_Browse = "pv_ekran_przegladaj";
        /// <summary>
        /// Browse screen interactions: opening an article, going to city selection, choosing a
        /// category by tap or by swipe, and swipe to refresh.
        /// </summary>
        public const string EventName_Browse_TapOnArticle = "przegladaj_wybierz_artykul";
        public const string EventName_Browse_TapOnCitiesButton = "przegladaj_przejdz_do_wyboru_miasta";
        public const string EventName_Browse_TapOnCategoryButton = "przegladaj_tap_na_kategorii";
        public const string EventName_Browse_SwipeListByCategory = "przegladaj_swipe_do_kategorii";
        public const string EventName_Browse_SwipeToRefresh = "przegladaj_odswiez_przez_swipe";
        /// <summary>
        /// Rodo sheet actions. The advanced screen reports going back and toggling the regulations
        /// acceptance switch.
        /// </summary>
        public const string EventName_Rodo_TapOnCloseRodoButton = "rodo_zamknij_plachte";
        public const string EventName_Rodo_TapOnGoToAppButton = "rodo_przycisk_przejdz_do_aplikacji";
        public const string EventName_Rodo_TapOnRegulationsButton = "rodo_regulamin_aplikacji";
        public const string EventName_Rodo_TapOnPrivacyPolicyButton = "rodo_polityka_prywatnosci";
        public const string EventName_Rodo_TapOnAdvancedSettings = "rodo_ustawienia_zaawansowane";
        public const string EventName_RodoAdvanced_TapOnBackButton = "rodo_zaawansowane_powrot";
        public const string EventName_RodoAdvanced_AcceptRegulationsSwitch = "rodo_zaawansowane_akceptacja_regulaminu";
        /// <summary>
        /// Tap on the update button of the app update screen.
        /// </summary>
        public const string EventName_AppUpdate_TapOnUpdateButton = "przycisk_aktualizacja";
        /// <summary>
        /// Home screen events. The NewsTab value here differs from the Main tab event below only by
        /// its suffix.
        /// </summary>
        public const string EventName_Home_TapOnChangeCityButton = "przycisk_zmiana_miasta_glowny";
        public const string EventName_Home_TapOnArticle = "kafel_artykul";
        public const string EventName_Home_TapOnReadButtonArticle = "kafel_przycisk_czytaj_artykul";
        public const string EventName_Home_SwipeArticles = "swipe_artykul";
        public const string EventName_Home_FocusOnArticle = "focus_artykul";
        public const string EventName_Home_TapOnNewestButton = "przycisk_najnowsze_glowny";
        public const string EventName_Home_NewsTab = "nawigacja_najnowsze_przewijanie";
        public const string EventName_Home_TapOnSettingsButton = "przycisk_ustawienia";
        /// <summary>
        /// Settings screen buttons. The regulations and privacy policy names differ from the Rodo
        /// ones, which carry a rodo_ prefix.
        /// </summary>
        public const string EventName_Settings_TapOnRegulationsButton = "regulamin_aplikacji";
        public const string EventName_Settings_TapOnPrivacyPolicyButton = "polityka_prywatnosci";
        public const string EventName_Settings_TapOnSendSuggestionButton = "napisz_sugestie";
        public const string EventName_Settings_TapOnRodoAdvancedButton = "ustawienia_zaawansowane";
        /// <summary>
        /// City selection and search events. Selecting and deselecting have separate names, and
        /// search adds events for the location button and for going back.
        /// </summary>
        public const string EventName_CitySelect_SelectCity = "miasto_select";
        public const string EventName_CitySelect_DeselectCity = "miasto_deselect";
        public const string EventName_CitySelect_TapOnDoneButton = "przycisk_gotowe_miasta";
        public const string EventName_CitySelect_TapOnAddCityButton = "miasto_dodaj";
        public const string EventName_CitySelect_TapOnAllCityButton = "przycisk_wszystkie_miasta";
        public const string EventName_CitySearch_SelectCity = "miasto_wyszukaj_select";
        public const string EventName_CitySearch_DeselectCity = "miasto_wyszukaj_deselect";
        public const string EventName_CitySearch_TapOnLocation = "miasto_wyszukaj_lokalizacja";
        public const string EventName_CitySearch_TapOnBack = "miasto_wyszukaj_przycisk_powrotu";
        /// <summary>
        /// Web view events: three ways to close it, page back and forward, and sharing.
        /// </summary>
        public const string EventName_WebView_CloseButton = "zamknij_webview_przycisk";
        public const string EventName_WebView_CloseBackground = "zamknij_webview_pasek";
        public const string EventName_WebView_CloseSwipe = "zamknij_webview_swipe";
        public const string EventName_WebView_OnTapBackButton = "webview_poprzednia_strona";
        public const string EventName_WebView_OnTapNextButton = "webview_nastepna_strona";
        public const string EventName_WebView_OnTapShareButton = "webview_share";
        /// <summary>
        /// Switching between the main news and browse tabs.
        /// </summary>
        public const string EventName_Main_NewsTab = "nawigacja_najnowsze";
        public const string EventName_Main_BrowseTab = "nawigacja_przegladaj";
        /// <summary>
        /// Notification state: active or inactive.
        /// </summary>
        public const string EventName_System_NotificationActive = "notyfikacje_aktywne";
        public const string EventName_System_NotificationInactive = "notyfikacje_nieaktywne";
        /// <summary>
        /// Parameter keys that identify the article, the category or the city slug. The Paremeter
        /// spelling is part of the constant names.
        /// </summary>
        public const string IdArticleEventParemeter = "IdArticle";
        public const string IdCategoryEventParemeter = "IdCategory";
        public const string SlugCityEventParameter = "SlugCity";
        /// <summary>
        /// Flag value named for accepted regulations on the advanced Rodo screen.
        /// </summary>
        public const string RodoAdvancedAcceptedRegulationsFlag = "Accepted";
        /// <summary>
        /// Keys for the count of selected cities and for the app's user id.
        /// </summary>
        public const string UserSelectedCityCount = "user_selected_city_count";
        public const string UserIdApp = "user_id_app";
    }
}
