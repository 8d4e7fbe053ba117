/*
 * Persists the vibration setting in PlayerPrefs as 1 or 0, treating a missing key as enabled.
 * Initialize restores the flag, and every later add or removal of it writes the current state
 * back.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class VibrationUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem {

    const string Key = "GameKit.Vibration.Enabled";
    readonly Contexts _contexts;

    public VibrationUserDataSystem(Contexts contexts) : base(contexts.app) {
        _contexts = contexts;
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.VibrationEnabled.AddedOrRemoved());
    }

    protected override bool Filter(AppEntity entity) {
        // Every collected entity is accepted, since a removal leaves no flag to test and the saved
        // state is read from the context anyway.
        return true;
    }

    public void Initialize() {
        var value = PlayerPrefs.GetInt(Key, 1) == 1;
        _contexts.app.isVibrationEnabled = value;
    }

    protected override void Execute(List<AppEntity> entities) {
        PlayerPrefs.SetInt(Key, _contexts.app.isVibrationEnabled ? 1 : 0);
    }
}
