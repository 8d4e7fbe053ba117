/*
 * Shows a rotating promotion for other apps. On enable, a random entry from the config context's
 * service entry is shown and its video plays. When a clip reaches its end, the next entry follows,
 * wrapping to the first. Pressing scales the view down, release restores it, and a click tracks
 * the current entry and opens its link.
 */
using System;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.EventSystems;

[Serializable]
public class XpromoEntry
{
    public string Name;
    public string AppStoreAppId;
    public string GooglePlayAppId;
    public VideoClip VideoClip;

    public void Open()
    {
        TrackingService.Instance.TrackXpromo(this);
        Application.OpenURL("market://details?id=" + GooglePlayAppId);
    }
}

public class XpromoView : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    public VideoPlayer VideoPlayer;
    public UiLabel Title;

    private Vector3 _initialScale;

    private XpromoEntry[] _xpromoEntries;

    private int _currentEntry;

    private void Awake()
    {
        // Captured once so that press and release scale from the original size and repeated
        // presses do not shrink it further; with scale 1, a press gives 0.95.
        _initialScale = transform.localScale;

        _xpromoEntries = Contexts.sharedInstance.config.service.XpromoEntries;

        VideoPlayer.loopPointReached += OnVideoComplete;
    }

    private void OnEnable()
    {
        _currentEntry = RandomService.View.Int(0, _xpromoEntries.Length);
        ShowXpromoEntry(_xpromoEntries[_currentEntry]);
    }

    private void ShowXpromoEntry(XpromoEntry entry)
    {
        VideoPlayer.clip = entry.VideoClip;
        Title.Text = entry.Name;

        VideoPlayer.Play();
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        // Playback is restarted only when the app resumes, not when it pauses.
        if (!pauseStatus)
        {
            VideoPlayer.Play();
        }
    }

    private void OnVideoComplete(VideoPlayer source)
    {
        _currentEntry++;

        // Wraps around: with three entries, index 2 advances to 3 and resets to 0.
        if (_currentEntry >= _xpromoEntries.Length)
        {
            _currentEntry = 0;
        }

        ShowXpromoEntry(_xpromoEntries[_currentEntry]);
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        transform.localScale = _initialScale * 0.95f;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        transform.localScale = _initialScale;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        _xpromoEntries[_currentEntry].Open();
    }
}
