/*
 * Stores AppState entries keyed by AppStateName and removes them one at a time or all together.
 */
namespace Ixrerex.DataSource
{
    public interface ICache
    {
        AppState GetAppState(AppStateName appStateName);
        void SetAppState(AppState appState);
        void RemoveAppState(AppStateName appStateName);
        void RemoveAllAppStates();
    }
}
