/*
 * Enumerates the fixed set of channels for app-wide events. Each has an explicit integer value, so
 * the numbering stays stable.
 */
using System.Reactive;
using System.Reactive.Linq;

namespace Ixrerex.Logic
{
    public enum EventChannel
    {
        Test = 0,
        GoToBackgroundMode = 1,
        BackFromBackgroundMode = 2,
        GoToHomeScreenAfterBackFromBackgroundMode = 3,
        SaveAppStateBeforeCitySelect = 4,
        MarkArticleAsOpened = 5,
        ScrollArticlesToBeginning = 6
    }    
}
