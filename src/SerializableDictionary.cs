/*
 * Lets Unity restore a dictionary from two serialized parallel lists. After deserialization the
 * dictionary is cleared and rebuilt by pairing each key with the value at the same index.
 */
using System.Collections.Generic;
using UnityEngine;

using System;
using UnityEngine.Serialization;

// ==============================
// 合理化字典
// ==============================
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
{
    // 键集合
    [SerializeField]
    private List<TKey> _keys;
    // 值集合
    [SerializeField]
    private List<TValue> _values;
        
    // Unity 序列化前
    public void OnBeforeSerialize()
    {
    }

    // Unity 序列化后
    public void OnAfterDeserialize()
    {
        Clear();

        // With 5 keys and 3 values only 3 pairs are added; a repeated key makes Add throw.
        for (int i = 0, iend = Mathf.Min(_keys.Count, _values.Count); i < iend; i++)
        {
            Add(_keys[i], _values[i]);
        }
    }
}
