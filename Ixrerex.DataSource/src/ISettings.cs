/*
 * Persists app preferences: timestamps for the home articles update and for going to background,
 * the home articles lifetime in seconds, the RODO accepted and auto-accept flags, and a device id.
 */
namespace Ixrerex.DataSource
{
    public interface ISettings
    {
        long GetUpdateTimestampForArticlesHome();
        void SetUpdateTimestampForArticlesHome(long timestamp);
        long GetGoToBackgroundModeTimestamp();
        void SetGoToBackgroundModeTimestamp(long timestamp);
        long GetArticlesHomeLivetime();
        void SetArticlesHomeLivetime(long seconds);

        bool IsRodoAccepted();
        void SetRodoAccepted(bool accepted);
        bool IsRodoAutoAccept();
        void SetRodoAutoAccept(bool accepted);
        void SetDeviceId(string id);
        string GetDeviceId();
    }
}
