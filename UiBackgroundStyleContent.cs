/*
 * Serializable pair of a sprite and a tint color, editable in the Unity inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class UiBackgroundStyleContent
{
	public Sprite Sprite;
	public Color Color;
}
