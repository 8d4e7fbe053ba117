/*
 * Colour pair in which Solve is Start blended halfway toward black.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelColors
{
    public Color Start;
    
    public Color Solve => Color.Lerp(Start, Color.black, 0.5f);
}
