using System;
using UnityEngine;

/// <summary>
/// Theme data for an image-only button; a Pitch of zero means no extra click sound.
/// </summary>
[Serializable]
public class UiImageButtonStyleContent
{
    public Color UpColor;
    public Color DownColor;
    public Color DisabledColor;
    public AudioClip Sound;
    public float Pitch;
}
