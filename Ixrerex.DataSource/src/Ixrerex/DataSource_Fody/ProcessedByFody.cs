/*
 * Declares an internal class holding two string constants, one named for the tool and one for
 * Realm.
 */
namespace Ixrerex.DataSource_Fody
{
    internal class ProcessedByFody
    {
        internal const string FodyVersion = "6.1.0.0";
        internal const string Realm = "4.3.0.0";
    }
}
