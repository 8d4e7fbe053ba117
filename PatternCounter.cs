/*
 * Steps through a repeating sequence of note lengths, each turned into a sample period, and
 * reports when the DSP clock passes the next boundary. Initialize must run first, because it
 * builds the periods and starts the sequence at the current DSP time. Each time a beat fires, the
 * target moves forward by the current entry's period and the index moves to the next entry.
 */
using UnityEngine;

[Audio, CreateAssetMenu(menuName = "GameKit/Configs/PatternCounter")]
public class PatternCounter : ScriptableObject
{
    public float Bpm = 120f;
    public int BeatScalar = 1;
    public AudioClip AudioClip;
    public BeatValue[] BeatValues;

    float[] _samplePeriods;
    int _sequenceIndex;
    float _currentSample;
    float _nextBeatSample;

    public void Initialize(Contexts contexts)
    {
        _samplePeriods = new float[BeatValues.Length];
        for (int i = 0; i < BeatValues.Length; i++)
        {
            _samplePeriods[i] = (60f / (Bpm * BeatDecimalValues.Values[(int)BeatValues[i]])) * AudioClip.frequency;
            _samplePeriods[i] *= BeatScalar;
        }

        _nextBeatSample = (float)AudioSettings.dspTime * AudioClip.frequency;
        _sequenceIndex = 0;
    }

    public bool CheckBeat(float dspTime)
    {
        _currentSample = dspTime * AudioClip.frequency;

        if (_currentSample >= _nextBeatSample)
        {
            _nextBeatSample += _samplePeriods[_sequenceIndex];
            // With three entries the index runs 0, 1, 2, 0, so the pattern repeats without end.
            _sequenceIndex = ++_sequenceIndex == BeatValues.Length ? 0 : _sequenceIndex;
            return true;
        }

        return false;
    }
}
