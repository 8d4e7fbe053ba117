/*
 * Maps notification, impact and selection feedback onto Android vibrator calls through Unity's
 * Java bridge. The vibrator is fetched once, through the current activity's system service, into
 * static fields shared by every instance. Each public call first checks that a vibrator is present
 * and skips the None value. It then picks a vibration duration in milliseconds from the feedback
 * kind.
 */
using DesperateDevs.Logging;
using UnityEngine;

public class TapticFeedbackService {
        
    public static TapticFeedbackService Instance;

    static readonly AndroidJavaClass _unityPlayer = new AndroidJavaClass(
        "com.unity3d.player.UnityPlayer");
        
    static readonly AndroidJavaObject _currentActivity = _unityPlayer.GetStatic<AndroidJavaObject>(
        "currentActivity");
        
    static readonly AndroidJavaObject _vibrator = _currentActivity.Call<AndroidJavaObject> (
        "getSystemService", "vibrator");
    
    readonly Logger _logger = fabl.GetLogger(typeof(TapticFeedbackService).FullName);
    
    public void Notification(NotificationFeedback feedback) {
        
        if(_unitySupportsTapticFeedback()) {
            if (feedback != NotificationFeedback.None) {
                // The value is shifted down by one here and back up in the helper, so the switch
                // sees the original enum member.
                _unityTapticNotification((int)feedback - 1);
            }            
        }
    }
     
    public void Impact(ImpactFeedback feedback) {
        
        if(_unitySupportsTapticFeedback()) {
            if (feedback != ImpactFeedback.None) {
                _unityTapticImpact((int)feedback - 1);
            }            
        }
    }

    public void Selection() {
        if(_unitySupportsTapticFeedback()) {
            _unityTapticSelection();
        }        
    }

    bool _unitySupportsTapticFeedback() {
        // The null check comes first, so a missing vibrator service is never queried.
        return _vibrator != null && _vibrator.Call<bool>("hasVibrator");
    }

    void _unityTapticNotification(int type) {
        var feedback = (NotificationFeedback) (type + 1);
        // Success, warning and error all give the same 20 ms pulse.
        switch (feedback) {
            case NotificationFeedback.Success:
            case NotificationFeedback.Warning:
            case NotificationFeedback.Error:
                Vibrate(20);
                break;
        }
    }

    void _unityTapticImpact(int type) {
        var feedback = (ImpactFeedback) (type + 1);
        // Light, medium and heavy give 10, 20 and 50 ms; any other value does nothing.
        switch (feedback) {
            case ImpactFeedback.Light:
                Vibrate(10);
                break;
            case ImpactFeedback.Medium:
                Vibrate(20);
                break;
            case ImpactFeedback.Heavy:
                Vibrate(50);
                break;
        }
    }
    void _unityTapticSelection() {

    }

    void Vibrate(long duration) {
        _vibrator.Call("vibrate", duration);
    }    
}
