/*
 * Query bundle carrying the one AppStateName that a lookup should find.
 */
namespace Ixrerex.DataSource
{
    public class AppStateFindBundle : IBundle
    {
        public AppStateFindBundle(AppStateName appStateName)
        {
            AppStateName = appStateName;
        }

        public AppStateName AppStateName { get; }
    }
}
