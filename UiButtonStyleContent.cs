/*
 * Serializable theme data for one button style: sprite, three state colours, label style, sound
 * and pitch.
 */
using System;
using UnityEngine;

[Serializable]
public class UiButtonStyleContent
{
    public Sprite Sprite;
    public Color UpColor;
    public Color DownColor;
    public Color DisabledColor;
    public UiLabelStyle LabelStyle;
    public AudioClip Sound;
    public float Pitch;
}
