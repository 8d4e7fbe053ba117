/*
 * Turns taptic feedback request entities into at most one vibration per execute, and only while
 * vibration is enabled. Requests from all three collectors arrive in one list. Notification takes
 * precedence over impact, and impact over selection. Within a kind, the request with the largest
 * enum value is the one sent. The request entities themselves are destroyed by their components'
 * generated cleanup.
 */
using Entitas;
using System.Collections.Generic;

public sealed class TapticFeedbackSystem : MultiReactiveSystem<AppEntity, Contexts> {
    readonly Contexts _contexts;

    public TapticFeedbackSystem(Contexts contexts) : base(contexts) {
        _contexts = contexts;
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.app.CreateCollector(AppMatcher.TapticSelectionFeedback),
            contexts.app.CreateCollector(AppMatcher.TapticImpactFeedback),
            contexts.app.CreateCollector(AppMatcher.TapticNotificationFeedback)
        };
    }

    protected override bool Filter(AppEntity entity) {
        return _contexts.app.isVibrationEnabled
            && (entity.hasTapticNotificationFeedback
            || entity.hasTapticImpactFeedback 
            || entity.isTapticSelectionFeedback);
    }

    protected override void Execute(List<AppEntity> entities) {
        // Short-circuit evaluation sets the precedence: Impact runs only when no notification
        // fired, and Selection only when neither fired.
        if(!Notification(entities) && !Impact(entities)) {
            Selection(entities);
        }
    }

    bool Notification(List<AppEntity> entities) {
        var feedback = NotificationFeedback.None;
        foreach(var entity in entities) {
            if(entity.hasTapticNotificationFeedback) {
                var f = entity.tapticNotificationFeedback.Value;
                // Enum values are compared by their underlying numbers, so the larger member wins;
                // None is the starting floor and is never sent.
                if(f > feedback) {
                    feedback = f;
                }
            }
        }

        if(feedback != NotificationFeedback.None) {
            TapticFeedbackService.Instance.Notification(feedback);
            return true;
        }

        return false;
    }

    bool Impact(List<AppEntity> entities) {
        var feedback = ImpactFeedback.None;
        foreach(var entity in entities) {
            if(entity.hasTapticImpactFeedback) {
                var f = entity.tapticImpactFeedback.Value;
                if(f > feedback) {
                    feedback = f;
                }
            }
        }

        if(feedback != ImpactFeedback.None) {
            TapticFeedbackService.Instance.Impact(feedback);
            return true;
        }

        return false;
    }

    void Selection(List<AppEntity> entities) {
        foreach(var entity in entities) {
            // One selection pulse is sent, however many selection requests arrived.
            if(entity.isTapticSelectionFeedback) {
                TapticFeedbackService.Instance.Selection();
                break;
            }
        }
    }
}
