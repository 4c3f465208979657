using System;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    public static class HelperApiRetry<T>
    {
        /// <summary>
        /// Runs the call up to the given number of times, waiting the delay (ms) after each failure;
        /// the exception of the last try is thrown.
        /// </summary>
        public static async Task<ApiResult<T>> RetryOnExceptionAsync(Func<Task<ApiResult<T>>> call, int times, int delay)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    return await call();
                }
                catch (Exception) when (attempt < times)
                {
                    await Task.Delay(delay);
                }
            }
        }
    }
}
