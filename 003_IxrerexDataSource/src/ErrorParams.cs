using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// The context sent with an error report.
    /// </summary>
    public class ErrorParams
    {
        private readonly Dictionary<string, string> _params = new Dictionary<string, string>();

        public void AddErrorParams(string key, string value)
        {
            _params.Add(key, value);
        }

        public IDictionary<string, string> ToDictionary() => new Dictionary<string, string>(_params);
    }
}
