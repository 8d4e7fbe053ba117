/*
 * Polls every in-flight scene load each frame and copies the operation's progress onto its entity.
 * When a load finishes, the progress and async operation are swapped for the loaded scene. The
 * entities are created by ScenesContextExtension.LoadSceneAsync.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public sealed class LoadSceneAsyncSystem : IExecuteSystem {

    readonly IGroup<AppEntity> _asyncOperations;
    readonly List<AppEntity> _buffer = new List<AppEntity>();

    public LoadSceneAsyncSystem(Contexts contexts) {
        _asyncOperations = contexts.app.GetGroup(AppMatcher.AllOf(
            AppMatcher.SceneBuildIndex,
            AppMatcher.Progress,
            AppMatcher.AsyncOperation
        ));
    }

    public void Execute() {
        if(_asyncOperations.count > 0) {
            // A reused buffer is needed because removing components below takes the entity out of
            // the group being iterated.
            foreach(var entity in _asyncOperations.GetEntities(_buffer)) {
                var asyncOperation = entity.asyncOperation.Value;
                entity.ReplaceProgress(asyncOperation.progress);
                if(asyncOperation.isDone) {
                    // Adding the scene is what AllScenesPreloadedSystem reacts to for preloading
                    // entities.
                    entity.AddScene(SceneManager.GetSceneByBuildIndex(entity.sceneBuildIndex.Value));
                    entity.RemoveAsyncOperation();
                    entity.RemoveProgress();
                }
            }
        }
    }
}
