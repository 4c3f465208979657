/*
 * One app state entry: a value of any type under an AppStateName key.
 */
namespace Ixrerex.DataSource
{
    public class AppState : ModelBase
    {
        public AppStateName Name { get; set; }

        public object Value { get; set; }
    }
}
