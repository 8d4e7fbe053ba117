/*
 * ITimeProvider backed by the system clock and Unity's Time, so setting TimeScale changes Unity's
 * global time scale.
 */
using UnityEngine;

public class UnityTimeProvider : ITimeProvider {
        
    public System.DateTime Now {
        get {
            return System.DateTime.Now;
        }
    }

    public System.DateTime UtcNow {
        get {
            return System.DateTime.UtcNow;
        }
    }

    public float DeltaTime {
        get {
            return Time.deltaTime;
        }
    }

    public float TimeScale {

        get {
            return Time.timeScale;
        }
        set {
            Time.timeScale = value;
        }
    }
}
