/*
 * Turns Unity's Screen.safeArea into insets, then into padding and scaled reference resolutions
 * stored as the unique safe-area factor. Initialize derives the two vertical insets from the
 * screen, with the other two set to zero, and computes the factor at once. After that, any
 * replacement of the safe-area component recomputes it.
 */
using Entitas;
using UnityEngine;

public sealed class SafeAreaSystem : ReactiveSystem<AppEntity>, IInitializeSystem {

    readonly Contexts _contexts;

    public SafeAreaSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.SafeArea);
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasSafeArea;
    }

    public void Initialize() {
        var safeArea = Screen.safeArea;
        // The first value is the gap between the safe area's upper edge and the screen top, and
        // the second is the gap below it. This works because Unity's rect origin is the lower-left
        // corner.
        _contexts.app.SetSafeArea(
            Screen.height - (int)safeArea.yMax,
            (int)safeArea.yMin,
            0,
            0);
        SetSafeAreaFactor(_contexts.app.safeArea);
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        SetSafeAreaFactor(_contexts.app.safeArea);
    }

    void SetSafeAreaFactor(SafeAreaComponent safeArea) {
        var padding = new Vector2(
            safeArea.Left + safeArea.Right,
            safeArea.Top + safeArea.Bottom);

        var paddedScreen = new Vector2(
            Screen.width + padding.x,
            Screen.height + padding.y);

        // Example: a 1080x2340 screen with insets of 80 and 60 gives padding (0,140), a padded
        // screen of (1080,2480), a padding factor of (0, about 0.060) and a screen factor of (1,
        // about 1.060).
        var paddingFactor = new Vector2(
            padding.x / Screen.width,
            padding.y / Screen.height);
        
        var screenFactor = new Vector2(
            paddedScreen.x / Screen.width,
            paddedScreen.y / Screen.height);

        // The configured reference resolution is enlarged by the padded-to-screen ratio, and that
        // result, scaled by the padding ratio, gives the safe-area share.
        var paddedReferenceResolution = Vector2.Scale(
            _contexts.config.game.ReferenceResolution,
            screenFactor);
        
        var safeAreaReferenceResolution = Vector2.Scale(
            paddedReferenceResolution,
            paddingFactor);

        _contexts.app.ReplaceSafeAreaFactor(padding, safeAreaReferenceResolution, paddedReferenceResolution);
    }
}
