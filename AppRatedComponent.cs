/*
 * Unique app flag for a rated app, kept in PlayerPrefs by AppRatingUserDataSystem.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class AppRatedComponent : IComponent
{
    
}
