/*
 * Serializable generic structs holding a key-value pair, and a key, value and operand as filter
 * state.
 */
using System;

namespace DXPAppServerRegistry
{
    [Serializable]
    public struct XMLKeyValuePair<K, V>
    {
        public K Key { get; set; }
        public V Value { get; set; }
    }

    [Serializable]
    public struct XMLFilterState<K, O, V>
    {
        public K Key { get; set; }
        public V Value { get; set; }
        public O Operand { get; set; }
    }
}
