using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// The context sent with an error report. A key added again keeps both values, the earlier ones joined with "; ".
    /// </summary>
    public class ErrorParams
    {
        private readonly Dictionary<string, string> _params = new Dictionary<string, string>();

        public void AddErrorParams(string key, string value)
        {
            _params[key] = _params.TryGetValue(key, out var previous) ? previous + "; " + value : value;
        }

        public IDictionary<string, string> ToDictionary() => new Dictionary<string, string>(_params);
    }
}
