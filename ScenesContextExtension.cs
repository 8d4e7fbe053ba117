/*
 * Creates an app entity for an async scene load, starting at progress zero and holding the Unity
 * operation for LoadSceneAsyncSystem to poll. The entity is returned so callers can add flags.
 */
using UnityEngine.SceneManagement;

public static class ScenesContextExtension {

    public static AppEntity LoadSceneAsync(this AppContext context, int sceneBuildIndex, LoadSceneMode loadSceneMode) {
        var entity = context.CreateEntity();
        entity.AddSceneBuildIndex(sceneBuildIndex);
        entity.AddProgress(0f);
        entity.AddAsyncOperation(SceneManager.LoadSceneAsync(sceneBuildIndex, loadSceneMode));
        return entity;
    }
}
