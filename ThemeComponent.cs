/*
 * App-context theme config with a unique id, found through GetEntityWithTheme.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using UnityEngine.UI;

[App]
public sealed class ThemeComponent : IComponent {
    [PrimaryEntityIndex]
    public string Id;

    public IThemeConfig Value;
}
