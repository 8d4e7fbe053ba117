/*
 * Static-instance facade over an ITimeProvider for clock, frame delta and time scale. It also
 * formats spans using the D, H, M and S unit suffixes, which can be replaced.
 */
using System;

public class TimeService {

    public static TimeService Instance;
    
    readonly ITimeProvider _timeProvider;

    public string D = "d";
    public string H = "h";
    public string M = "m";
    public string S = "s";

    public TimeService(ITimeProvider timeProvider) {
        _timeProvider = timeProvider;
    }

    public DateTime Now {
        get {
            return _timeProvider.Now;
        }
    }

    public DateTime UtcNow {
        get {
            return _timeProvider.UtcNow;
        }
    }

    public float DeltaTime {
        get {
            return _timeProvider.DeltaTime;
        }
    }

    public float TimeScale {
        get {
            return _timeProvider.TimeScale;
        }
        set {
            _timeProvider.TimeScale = value;
        }
    }

    /// <summary>
    /// Shows the two largest units. For example, 1 day 5 h 20 min gives "1d 5h", 2 h 7 min gives
    /// "2h 7m" and 90 s gives "1m 30s". A negative span falls through to the last branch and shows
    /// "0s".
    /// </summary>
    public string GetReadableTimeSpan(DateTime startDate, DateTime endDate) {
        var timeSpan = endDate - startDate;

        if(timeSpan.TotalDays >= 1) {
            return (int)timeSpan.TotalDays + D + " " + timeSpan.Hours + H;
        } else if (timeSpan.TotalHours >= 1) {
            return (int)timeSpan.TotalHours + H + " " + timeSpan.Minutes + M;
        } else if (timeSpan.TotalMinutes >= 1) {
            return (int)timeSpan.TotalMinutes + M + " " + timeSpan.Seconds + S;
        } else {
            return Math.Max(0, timeSpan.Seconds) + S;
        }
    }
}
