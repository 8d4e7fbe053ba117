/// <summary>
/// Beat-length multipliers indexed by the integer value of BeatValue, so entries must stay in that
/// enum's order. Quarter is 1 and shorter notes are larger. Dividing by 1.5 makes a dotted note's
/// period 1.5 times longer.
/// </summary>
public struct BeatDecimalValues
{
    const float DottedBeatModifier = 1.5f;
    
    public static readonly float[] Values = {
        0f, // None
        240f / 60f, // SixteenthBeat
        240f / 60f / DottedBeatModifier, // SixteenthDottedBeat
        240f / 120f, // EighthBeat
        240f / 120f / DottedBeatModifier, // EighthDottedBeat
        240f / 240f, // QuarterBeat
        240f / 240f / DottedBeatModifier, // QuarterDottedBeat
        240f / 480f, // HalfBeat
        240f / 480f / DottedBeatModifier, // HalfDottedBeat
        240f / 960f, // WholeBeat
        240f / 960f / DottedBeatModifier // WholeDottedBeat
    };
}
