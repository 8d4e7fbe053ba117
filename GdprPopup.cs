/*
 * Popup shown on link with localized consent text, whose button stores OptIn. It listens for the
 * ContinueWithGdprConsent event through a helper app entity, and once that flag is set it hides
 * and destroys its linked entity. The helper entity is destroyed together with the view.
 */
using Entitas;

public class GdprPopup : UnityView, IAnyContinueWithGdprConsentListener
{
    public UiButton OptInButton;
    public UiLabel Text;

    AppEntity _appListener;

    void Awake()
    {
        OptInButton.AddClickListener(OptIn);
    }

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        GetComponent<UiPopup>().Show();
        Text.Text = contexts.app.localization.value.GdprText(UnityEngine.Application.productName);

        // The listener component needs an entity to live on; this separate app entity exists only
        // to hold it.
        _appListener = Contexts.sharedInstance.app.CreateEntity();
        _appListener.AddAnyContinueWithGdprConsentListener(this);
    }

    static void OptIn(UiButton button)
    {
        Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.OptIn);
    }

    static void OptOut(UiButton button)
    {
        Contexts.sharedInstance.app.ReplaceGdpr(GdprConsent.OptOut);
    }

    public void OnAnyContinueWithGdprConsent(AppEntity entity, bool value)
    {
        // The linked entity is destroyed inside the hide callback rather than immediately.
        GetComponent<UiPopup>().Hide(popup => _linkedEntity.isDestroyed = true);
    }

    public override void OnDestroyed(GameEntity entity)
    {
        base.OnDestroyed(entity);
        // Removes the listener entity so no further consent events reach a destroyed view.
        _appListener.Destroy();
    }
}
