/*
 * Per-level shape and tuning data. Stage lookups read the matching StageConfig and fall back to
 * the flat Shots and Colors fields when the index is out of range or the entry is null.
 */
using System;
using UnityEngine;

[Serializable]
public struct GeometryData
{
    [Header("Shape")]
    public MeshConfig MeshConfig;
    
    [Header("Stages")]
    public StageConfig[] Stages;

    [Header("Fallback")]
    public int Shots;
    public int Colors;
    
    public int MinPatches;
    public int MaxPatches;
    
    public int MinPatchRadius;
    public int MaxPatchRadius;

    public int MinPatchSteps;
    public int MaxPatchSteps;
    
    public int MinPatchStepLength;
    public int MaxPatchStepLength;

    public int GetShotsForStage(int stage)
    {
        if (stage >= 0 && stage < Stages.Length && Stages[stage] != null)
        {
            return Stages[stage].Shots;
        }

        return Shots;
    }

    public int GetColorsForStage(int stage)
    {
        if (stage >= 0 && stage < Stages.Length && Stages[stage] != null)
        {
            // A stage's colour count is its number of Data entries, so three entries give three
            // colours.
            return Stages[stage].Data.Length;
        }

        return Colors;
    }
}
