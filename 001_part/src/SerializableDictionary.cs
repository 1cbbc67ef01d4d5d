using System;
using System.Collections.Generic;

/// <summary>
/// A Dictionary marked serializable, as the topology's vertex map is declared.
/// </summary>
[Serializable]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
{
}
