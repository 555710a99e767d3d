/*
 * A key/value struct whose properties are settable, unlike KeyValuePair<TKey, TValue>, so
 * XmlSerializer can write and read both parts. Serializable also allows binary serialization when
 * both type arguments are serializable.
 */
using System;

namespace Axis.Shared.Common.CustomTypes
{
    [Serializable]
    public struct SerializableKeyValuePair<TKeyType, TValueType>
    {
        /// <summary>
        /// Designates the key portion of the SerializableKeyValuePair
        /// </summary>
        /// <remarks>
        /// Use in stead of KeyValue for LINQ projections of KeyValue types.
        /// </remarks>
        public TKeyType Key { get; set; }

        /// <summary>
        /// Designates the value portion of the SerializableKeyValuePair.
        /// </summary>
        /// <remarks>
        /// Use in stead of KeyValue for LINQ projections of KeyValue types.
        /// </remarks>
        public TValueType Value { get; set; }
    }
}
