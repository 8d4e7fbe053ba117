using System;

#pragma warning disable 1591

/// <summary>
/// Provides access to the current time.
/// </summary>
public interface ITimeProvider
{
	/// <summary>
	/// Now is local time and UtcNow is UTC. Measure intervals with UtcNow to avoid daylight-saving
	/// jumps.
	/// </summary>
	DateTime Now { get; }
    DateTime UtcNow { get; }
    float DeltaTime { get; }
    float TimeScale { get; set; }
}
#pragma warning restore 1591
