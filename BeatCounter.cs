/*
 * Turns a tempo and note value into a beat period counted in audio samples, then tells a caller
 * polling with the DSP clock whether the next beat boundary has passed. Initialize must run before
 * CheckBeat, because it sets the period, the offset and the first beat position.
 */
using UnityEngine;

[Audio, CreateAssetMenu(menuName = "GameKit/Configs/BeatCounter")]
public class BeatCounter : ScriptableObject
{
    public float Bpm = 120f;
    public AudioClip AudioClip;

    public BeatType BeatType = BeatType.OnBeat;

    public BeatValue BeatValue = BeatValue.QuarterBeat;
    public int BeatScalar = 1;

    public BeatValue BeatOffset;
    public bool NegativeBeatOffset;

    float _samplePeriod;
    float _sampleOffset;
    float _currentSample;
    float _nextBeatSample;

    public void Initialize(Contexts contexts)
    {
        // For example, 120 BPM with QuarterBeat (factor 1) and a 44100 Hz clip gives 60 / 120 *
        // 44100 = 22050 samples per beat.
        _samplePeriod = (60f / (Bpm * BeatDecimalValues.Values[(int)BeatValue])) * AudioClip.frequency;

        if (BeatOffset != BeatValue.None)
        {
            _sampleOffset = (60f / (Bpm * BeatDecimalValues.Values[(int)BeatOffset])) * AudioClip.frequency;
            // A negative offset is stored as the rest of the period, so it lands that far before
            // the next beat.
            if (NegativeBeatOffset) _sampleOffset = _samplePeriod - _sampleOffset;
        }

        _samplePeriod *= BeatScalar;
        _sampleOffset *= BeatScalar;

        _nextBeatSample = (float)AudioSettings.dspTime * AudioClip.frequency;
    }

    public bool CheckBeat(float dspTime)
    {
        _currentSample = dspTime * AudioClip.frequency;

        // The offset is added only at comparison time, so _nextBeatSample itself stays on the
        // unshifted grid.
        if (_currentSample >= _nextBeatSample + _sampleOffset)
        {
            _nextBeatSample += _samplePeriod;
            return true;
        }

        return false;
    }
}
