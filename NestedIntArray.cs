/*
 * Wraps an int array so that nested arrays, such as the theme's similar-color groups, can be
 * serialized.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using System;
using UnityEngine;

[Serializable]
public class NestedIntArray
{
    [SerializeField]
    private int[] _array;

    public int this[int i]
    {
        get
        {
            return _array[i];
        }
        set
        {
            _array[i] = value;
        }
    }

    /// <summary>
    /// The array is wrapped, not copied, so writes through the indexer reach the caller's array.
    /// </summary>
    public static implicit operator NestedIntArray(int[] array) => new NestedIntArray { _array = array };

    public int Length => _array.Length;
}
