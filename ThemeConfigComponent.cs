/*
 * Entitas component holding an IThemeConfig; the generator skips it and gives it no index.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class ThemeConfigComponent : IComponent {

    public IThemeConfig value;
}
