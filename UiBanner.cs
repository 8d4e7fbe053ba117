/*
 * Reserves Height units, converted to physical pixels, for a banner strip and shows or hides its
 * GameObject as the ads-disabled flag is set or removed. One listener entity carries all three
 * subscriptions from Awake to OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiBanner : MonoBehaviour, IAnyAdsDisabledListener, IAnyAdsDisabledRemovedListener, IAnySafeAreaListener
{
    public int Height = 150;
    
    AppEntity _listener;
    
    void Awake()
    {
        GetComponent<UiImage>().Color = Color.clear;

        var contexts = Contexts.sharedInstance;
        // Created in Awake, not OnEnable, so the listener survives the SetActive(false) below and
        // can reactivate the banner later.
        _listener = contexts.app.CreateEntity();
        _listener.AddAnyAdsDisabledListener(this);
        _listener.AddAnyAdsDisabledRemovedListener(this);
        _listener.AddAnySafeAreaListener(this);
        
        if (contexts.app.areAdsDisabled)
        {
            // Applies the current flag once at start; null is passed because neither handler reads
            // the entity.
            OnAnyAdsDisabled(null);
        }
        else
        {
            OnAnyAdsDisabledRemoved(null);
        }
    }
    
    public void OnAnyAdsDisabled(AppEntity entity)
    {
        gameObject.SetActive(false);
    }

    public void OnAnyAdsDisabledRemoved(AppEntity entity)
    {
        gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        _listener.Destroy();
    }
    
    public void OnAnySafeArea(AppEntity entity, int top, int bottom, int left, int right)
    {
        // The insets are ignored; only Height is converted again on each safe-area change.
        var height = SafeAreaUtil.CalculatePhysicalHeight(Height);
        GetComponent<RectTransform>().sizeDelta = new Vector2(0, height);
        GetComponent<LayoutElement>().preferredHeight = height;
    }
}
