/*
 * Unity view that paints its Image from the linked entity's colorIndex and, when clicked, makes
 * that index the game's selected colour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ColorView : UnityView, IColorIndexListener, IPointerClickHandler
{
    [SerializeField]
    private Image _image;

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        _linkedEntity.AddColorIndexListener(this);
        // Paints once when linked, so the image shows the current index; the entity must already
        // have colorIndex.
        OnColorIndex(entity, entity.colorIndex.Value);
    }

    public void OnColorIndex(GameEntity entity, int value)
    {
        _image.color = PieceService.IndexToUiColor(value);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        _contexts.game.ReplaceSelectedColorIndex(_linkedEntity.colorIndex.Value);
    }
}
