/*
 * Unique ThemeConfig component in the Config context that bundles a whole visual theme. It covers
 * async-loading colors and fade-in, music, the splash logo color, and background, button,
 * image-button and label styles. It also holds popup and screen animation durations with DOTween
 * eases, scrollbar and switch sprites and colors, including disabled variants. Finally it sets the
 * camera background color, a theme id, and per-piece UI, base and emission color arrays plus
 * similar-color groups.
 */
using UnityEngine;
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;

[Config][Unique][ComponentName("ThemeConfig")]
[Event(EventTarget.Any, Entitas.CodeGeneration.Attributes.EventType.Added, 0)][GameKit.ScriptableConfig]
public interface IThemeConfig {
  [GameKit.ConfigHeader("Async Loading")] Color AsyncLoadingInnerColor { get; }
  Color AsyncLoadingOuterColor { get; }
  float AsyncLoadingFadeInDuration { get; }

  [GameKit.ConfigHeader("Music")] AudioClip Music { get; }

  [GameKit.ConfigHeader("Splash Screen")]
  Color SplashScreenLogoColor { get; }

  [GameKit.ConfigHeader("Background")]
  UiBackgroundStyleContent Background { get; }
  UiBackgroundStyleContent GdprBackground { get; }
  UiBackgroundStyleContent PopupBackground { get; }
  UiBackgroundStyleContent AsyncLoadingBackground { get; }

  [GameKit.ConfigHeader("Button")] UiButtonStyleContent Button { get; }
  UiButtonStyleContent AccentButton { get; }
  UiButtonStyleContent DeclineButton { get; }
  UiButtonStyleContent SubtleButton { get; }
  UiButtonStyleContent LightButton { get; }

  [GameKit.ConfigHeader("Image Button")] UiImageButtonStyleContent UiImageButton
      { get; }
  UiImageButtonStyleContent PlayButton { get; }

  [GameKit.ConfigHeader("Label")] UiLabelStyleContent Copy { get; }
  UiLabelStyleContent Title { get; }
  UiLabelStyleContent PopupCopy { get; }
  UiLabelStyleContent PopupTitle { get; }
  UiLabelStyleContent GdprCopy { get; }
  UiLabelStyleContent GdprTitle { get; }
  UiLabelStyleContent ButtonText { get; }
  UiLabelStyleContent AccentButtonText { get; }
  UiLabelStyleContent DeclineButtonText { get; }
  UiLabelStyleContent SubtleButtonText { get; }
  UiLabelStyleContent LightButtonText { get; }

  [GameKit.ConfigHeader("Popup")] Sprite PopupSprite { get; }
  Color PopupColor { get; }
  float PopupAnimationBlur { get; }
  float PopupAnimationDuration { get; }
  /// <summary>
  /// DOTween Ease paired with PopupAnimationDuration; ScreenAnimationEase below pairs with
  /// ScreenAnimationDuration the same way.
  /// </summary>
  Ease PopupAnimationEase { get; }

  [GameKit.ConfigHeader("Screen")] float ScreenAnimationDuration { get; }
  Ease ScreenAnimationEase { get; }

  [GameKit.ConfigHeader("Scroll View")] Sprite ScrollbarSprite { get; }
  Color ScrollbarColor { get; }

  [GameKit.ConfigHeader("Switch")] Sprite SwitchOuterSprite { get; }
  Sprite SwitchInnerSprite { get; }
  Sprite SwitchKnobSprite { get; }
  Color SwitchOuterColor { get; }
  Color SwitchInnerOnColor { get; }
  Color SwitchInnerOffColor { get; }
  Color SwitchKnobColor { get; }
  Color SwitchOuterDisabledColor { get; }
  Color SwitchInnerDisabledOnColor { get; }
  Color SwitchInnerDisabledOffColor { get; }
  Color SwitchKnobDisabledColor { get; }

  [GameKit.ConfigHeader("Camera")] Color CameraBackgroundColor { get; }
  [GameKit.ConfigHeader("Theme")] string Id { get; }

  [GameKit.ConfigHeader("Level")] Color[] PieceUiColors { get; }
  Color[] PieceColors { get; }
  Color[] PieceEmissionColors { get; }
  NestedIntArray[] SimilarColors { get; }
}
