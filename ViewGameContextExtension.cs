/*
 * Creates game entities that describe a view to build without building it. Each helper adds Asset,
 * a Parent set to the app or game canvas view, and the Pooled flag. The modal variants also mark
 * the entity Modal with a Screen or Popup category. AddViewFromResourcesSystem later reacts to the
 * Asset and instantiates the view under that parent.
 */
using UnityEngine;

public static class ViewGameContextExtension
{
    public static GameEntity CreateAppCanvasView(this GameContext context, string assetName, bool isPooled = false)
    {
        // Reads appCanvasEntity.view.Value, so the app canvas entity must already have its View
        // before this is called.
        return CreateCanvasView(context, assetName, context.appCanvasEntity.view.Value, isPooled);
    }
    
    public static GameEntity CreateAppScreen(this GameContext context, string assetName, bool isPooled)
    {
        return CreateModalCanvasView(context, assetName, context.appCanvasEntity.view.Value, ModalCategory.Screen, isPooled);
    }
    
    public static GameEntity CreateAppPopup(this GameContext context, string assetName, bool isPooled)
    {
        return CreateModalCanvasView(context, assetName, context.appCanvasEntity.view.Value, ModalCategory.Popup, isPooled);
    }
    
    public static GameEntity CreateGameCanvasView(this GameContext context, string assetName, bool isPooled)
    {
        return CreateCanvasView(context, assetName, context.gameCanvasEntity.view.Value, isPooled);
    }
    
    public static GameEntity CreateGameScreen(this GameContext context, string assetName, bool isPooled = false)
    {
        return CreateModalCanvasView(context, assetName, context.gameCanvasEntity.view.Value, ModalCategory.Screen, isPooled);
    }
    
    public static GameEntity CreateGamePopup(this GameContext context, string assetName, bool isPooled = false)
    {
        return CreateModalCanvasView(context, assetName, context.gameCanvasEntity.view.Value, ModalCategory.Popup, isPooled);
    }

    static GameEntity CreateCanvasView(this GameContext context, string assetName, IView parent, bool isPooled)
    {
        GameEntity entity = context.CreateEntity();

        entity.AddAsset(assetName);
        entity.AddParent(parent);

        // AddViewFromResourcesSystem reads this flag to choose between the asset's object pool and
        // a fresh instance, and UnityView reads it again on destroy to either return or destroy
        // the object.
        entity.isPooled = isPooled;
        
        return entity;
    }

    static GameEntity CreateModalCanvasView(this GameContext context, string assetName, IView parent, ModalCategory category, bool isPooled)
    {
        GameEntity entity = context.CreateCanvasView(assetName, parent, isPooled);

        entity.isModal = true;
        entity.AddModalCategory(category);
        
        return entity;
    }
}
