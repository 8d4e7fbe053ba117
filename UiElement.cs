/*
 * Holds an enabled flag for a UI node, relays enable and theme changes to an IUiElementDelegate on
 * the same object, and reports whether the node and its chain of UiElement ancestors are enabled.
 * The theme is read lazily from the config context and replaced when a theme change arrives
 * through the listener entity held while enabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class UiElement : MonoBehaviour, IAnyThemeConfigListener
{
    public bool IsThemeable = true;
    
    bool _isEnabled = true;
    IUiElementDelegate _delegate;
    IThemeConfig _themeConfig;

    ConfigEntity _listener;

    public IUiElementDelegate Delegate => _delegate ?? (_delegate = GetComponent<IUiElementDelegate>());

    /// <summary>
    /// Cleared in OnDisable, so the next access after re-enabling reads the context's current theme
    /// again.
    /// </summary>
    public IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

    public bool IsEnabled
    {
        get { return _isEnabled; }
        set
        {
            // Assigning the same value does nothing, so no notifications repeat.
            if (value != _isEnabled)
            {
                _isEnabled = value;
                
                Delegate?.OnEnabledChanged(value);

                // Only direct children carrying a UiElement are told; their own flags do not
                // change, and deeper descendants are not notified.
                foreach (var child in transform.GetTopLevelChildren())
                {
                    child.ParentEnabledChanged(value);
                }
            }
        }
    }

    public bool IsEnabledInHierarchy
    {
        get
        {
            if (!_isEnabled)
            {
                return false;
            }

            // The walk stops at the first ancestor without a UiElement and reports enabled. In a
            // chain C under B under A, where B has no UiElement and A is disabled, C still reports
            // true.
            var parent = transform.parent;
            while (parent != null)
            {
                var element = parent.GetComponent<UiElement>();
                if (element != null)
                {
                    if (!element.IsEnabled)
                    {
                        return false;
                    }

                    parent = element.transform.parent;
                }
                else
                {
                    return true;
                }
            }
            
            return true;
        }
    }

    void OnEnable()
    {
        _listener = Contexts.sharedInstance.config.CreateEntity();
        _listener.AddAnyThemeConfigListener(this);
    }

    void OnDisable()
    {
        _themeConfig = null;
        _listener.Destroy();
    }
    
    public void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value)
    {
        _themeConfig = value;
        Delegate?.OnThemeChanged(value);
    }

    public void ParentEnabledChanged(bool isEnabled)
    {
        Delegate?.OnParentEnabledChanged(isEnabled);
    }
}

public static class UiElementExtension
{
    /// <summary>
    /// One static list is shared by every call; it is copied to a new array and cleared before
    /// returning, so results never alias it.
    /// </summary>
    static readonly List<UiElement> _childBuffer = new List<UiElement>();
    
    public static UiElement[] GetTopLevelChildren(this Transform parent)
    {
        for (var i = 0; i < parent.childCount; i++)
        {
            var child = parent.GetChild(i).GetComponent<UiElement>();
            if (child != null)
            {
                _childBuffer.Add(child);
            }
        }

        var topLevelChildren = _childBuffer.ToArray();
        _childBuffer.Clear();

        return topLevelChildren;
    }
}
