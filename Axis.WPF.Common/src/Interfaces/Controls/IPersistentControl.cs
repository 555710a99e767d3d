/*
 * Contract for a control to hand out its own values as string-keyed pairs and to accept such pairs
 * back.
 */
using System.Collections.Generic;
using Axis.Shared.Common.CustomTypes;

namespace Axis.WPF.Common.Interfaces.Controls
{
    /// <summary>
    /// Indicates that a persistent control wants to store specific values
    /// </summary>
    public interface IPersistentControl
    {
        IEnumerable<SerializableKeyValuePair<string, object>> GetValues();
        void SetValues(IEnumerable<SerializableKeyValuePair<string, object>> values);
    }
}
