// Stand-in for Prism's Prism.Regions.NavigationParameters (Prism is not served by any registry). Written from the
// callers in this tree (Axis.WPF.Common's PrismExtensions, VALSAVEX.Common.Infrastructure's WorkspaceViewModel):
// look-up by name, Add, and ToString giving the query part of a navigation Uri.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prism.Regions
{
    /// <summary>
    /// Named values passed along with a navigation request.
    /// </summary>
    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public NavigationParameters()
        {
        }

        /// <summary>
        /// Reads the parameters from a query such as "?id=5&amp;name=x" (the leading '?' is optional).
        /// </summary>
        public NavigationParameters(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
                return;

            foreach (var pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var separator = pair.IndexOf('=');
                var name = separator < 0 ? pair : pair.Substring(0, separator);
                var value = separator < 0 ? string.Empty : pair.Substring(separator + 1);
                Add(Uri.UnescapeDataString(name), Uri.UnescapeDataString(value));
            }
        }

        /// <summary>
        /// The value stored under the name, or null when there is none.
        /// </summary>
        public object this[string parameterName]
        {
            get
            {
                foreach (var entry in _entries)
                {
                    if (string.Equals(entry.Key, parameterName, StringComparison.Ordinal))
                        return entry.Value;
                }
                return null;
            }
        }

        public void Add(string key, object value)
        {
            _entries.Add(new KeyValuePair<string, object>(key, value));
        }

        /// <summary>
        /// The parameters as a Uri query ("?a=1&amp;b=2"), or an empty string when there are none.
        /// </summary>
        public override string ToString()
        {
            if (_entries.Count == 0)
                return string.Empty;

            var query = new StringBuilder("?");
            query.Append(string.Join("&", _entries.Select(e =>
                Uri.EscapeDataString(e.Key) + "=" + Uri.EscapeDataString(e.Value?.ToString() ?? string.Empty))));
            return query.ToString();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
