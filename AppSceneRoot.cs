/*
 * Shows the splash screen at start, plus the GDPR popup when the user is affected and consent
 * still needs user input. It deactivates its own game object once the app reports that it is
 * initialized.
 */
using Entitas.Unity;
using UnityEngine;

public class AppSceneRoot : SceneRootBehaviour, IAnyAppInitializedListener
{
    Contexts _contexts;
        
    protected override void Awake()
    {
        base.Awake();

        _contexts = Contexts.sharedInstance;
        // Registers this object as an Any listener on a new app entity, so OnAnyAppInitialized
        // gets called.
        _contexts.app.CreateEntity().AddAnyAppInitializedListener(this);
    }

    void Start()
    {
        _contexts.game.CreateAppCanvasView("SplashScreen");
        if (_contexts.app.isUserAffectedByGdpr && _contexts.app.gdpr.Value == GdprConsent.RequiresUserInput)
            _contexts.game.CreateAppCanvasView("GdprPopup");
    }

    public void OnAnyAppInitialized(AppEntity entity)
    {
        gameObject.SetActive(false);
    }
}
