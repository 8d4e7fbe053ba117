/*
 * Exposes the sprite and colour of a referenced UnityEngine.UI Image so themed components can set
 * them through one type.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class UiImage : MonoBehaviour
{
    public Image Image;

    public Sprite Sprite
    {
        get { return Image.sprite; }
        set { Image.sprite = value; }
    }
    
    public Color Color
    {
        get { return Image.color; }
        set { Image.color = value; }
    }
}
