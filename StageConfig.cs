/*
 * Stage asset in which each Data entry is one colour; RemoveEmptyData drops empty entries.
 */
using System.Linq;
using UnityEngine;

public class StageConfig : ScriptableObject
{
    public NestedIntArray[] Data;
    
    public int Shots;

    [ContextMenu("RemoveEmptyData")]
    public void RemoveEmptyData()
    {
        Data = Data.Where(d => d.Length > 0).ToArray();
    }
}
