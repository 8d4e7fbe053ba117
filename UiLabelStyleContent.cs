/*
 * Serializable theme data for one label style: font, colour, auto-size maximum.
 */
using System;
using TMPro;
using UnityEngine;

[Serializable]
public class UiLabelStyleContent
{
    public TMP_FontAsset Font;
    public Color Color;
    public float MaxSize;
}
