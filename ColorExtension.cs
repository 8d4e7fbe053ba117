/*
 * Returns a copy of a Color with its alpha replaced; Color is a struct, so the caller's value is
 * left unchanged.
 */
using UnityEngine;

public static class ColorExtension
{
    public static Color WithA(this Color color, float a)
    {
        color.a = a;
        return color;
    }
}
