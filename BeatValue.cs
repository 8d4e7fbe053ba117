/// <summary>
/// Note lengths from sixteenth to whole, plain and dotted, numbered 1 to 10 in rising duration
/// after None (0).
/// </summary>
public enum BeatValue {
    None = 0,
    SixteenthBeat,
    SixteenthDottedBeat,
    EighthBeat,
    EighthDottedBeat,
    QuarterBeat,
    QuarterDottedBeat,
    HalfBeat,
    HalfDottedBeat,
    WholeBeat,
    WholeDottedBeat
}
