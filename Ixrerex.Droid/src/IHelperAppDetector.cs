/*
 * Declares a check named IsUITestsAgentInstalled and a deep-link URL opener, both returning bool.
 */
namespace Ixrerex.Droid
{
    public interface IHelperAppDetector
    {
        bool IsUITestsAgentInstalled();
        bool OpenDeeplinkUrl(string url);
    }
}
