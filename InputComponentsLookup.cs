/*
 * Gives each Input component a fixed index. componentNames and componentTypes are listed in that
 * index order, and TotalComponents sizes each entity's component array.
 */
using System;
using Entitas;

public static class InputComponentsLookup {

    public const int AnyStartLevelListener = 0;
    public const int Shoot = 1;
    public const int StartLevel = 2;

    public const int TotalComponents = 3;

    public static readonly string[] componentNames = {
        "AnyStartLevelListener",
        "Shoot",
        "StartLevel"
    };

    public static readonly Type[] componentTypes = {
        typeof(AnyStartLevelListenerComponent),
        typeof(ShootComponent),
        typeof(StartLevelComponent)
    };
}
