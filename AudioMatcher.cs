/*
 * Static matchers for the audio context, built on first use, each matching entities that have all
 * of one component index. Each getter builds its matcher on first access, gives it the lookup's
 * component names so its text form shows names, stores it in the paired field and returns that
 * same object from then on. AudioContext passes these matchers to GetGroup for its single-entity
 * accessors.
 */
using Entitas;

public sealed class AudioMatcher {

    /// <summary>
    /// The cache fields start null; a null value means the matching getter has not been read yet.
    /// </summary>
    static IMatcher<AudioEntity> _matcherAnyBeatPatternListener;
    static IMatcher<AudioEntity> _matcherAnyDownBeatListener;
    static IMatcher<AudioEntity> _matcherAnyMutedListener;
    static IMatcher<AudioEntity> _matcherAnyMutedRemovedListener;
    static IMatcher<AudioEntity> _matcherAnyOffBeatListener;
    static IMatcher<AudioEntity> _matcherAnyOnBeatListener;
    static IMatcher<AudioEntity> _matcherAnyUpBeatListener;
    static IMatcher<AudioEntity> _matcherAppAudioSource;
    static IMatcher<AudioEntity> _matcherAudio;
    static IMatcher<AudioEntity> _matcherBeatCounter;
    static IMatcher<AudioEntity> _matcherBeatPattern;
    static IMatcher<AudioEntity> _matcherDownBeat;
    static IMatcher<AudioEntity> _matcherGameAudioSource;
    static IMatcher<AudioEntity> _matcherMusic;
    static IMatcher<AudioEntity> _matcherMuted;
    static IMatcher<AudioEntity> _matcherOffBeat;
    static IMatcher<AudioEntity> _matcherOnBeat;
    static IMatcher<AudioEntity> _matcherPatternCounter;
    static IMatcher<AudioEntity> _matcherUpBeat;

    /// <summary>
    /// Matches entities that hold the beat-pattern listener component; AudioEntity offers only a
    /// getter for it.
    /// </summary>
    public static IMatcher<AudioEntity> AnyBeatPatternListener {
        get {
            // The null check builds the matcher only once; later reads go straight to the cached
            // field.
            if (_matcherAnyBeatPatternListener == null) {
                // AllOf returns an interface type; the cast to the concrete Matcher exposes
                // componentNames so it can be assigned.
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyBeatPatternListener);
                // Without names, the matcher's text form shows bare indices, which makes group and
                // error messages harder to read.
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyBeatPatternListener = matcher;
            }

            return _matcherAnyBeatPatternListener;
        }
    }

    /// <summary>
    /// Matches holders of the down-beat listener; a single index passed to AllOf makes it a plain
    /// has-component test.
    /// </summary>
    public static IMatcher<AudioEntity> AnyDownBeatListener {
        get {
            if (_matcherAnyDownBeatListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyDownBeatListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyDownBeatListener = matcher;
            }

            return _matcherAnyDownBeatListener;
        }
    }

    /// <summary>
    /// Entities given a listener through AudioEntity.AddAnyMutedListener match this one.
    /// </summary>
    public static IMatcher<AudioEntity> AnyMutedListener {
        get {
            if (_matcherAnyMutedListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyMutedListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyMutedListener = matcher;
            }

            return _matcherAnyMutedListener;
        }
    }

    /// <summary>
    /// The same for AddAnyMutedRemovedListener; its own index keeps the two listener lists apart.
    /// </summary>
    public static IMatcher<AudioEntity> AnyMutedRemovedListener {
        get {
            if (_matcherAnyMutedRemovedListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyMutedRemovedListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyMutedRemovedListener = matcher;
            }

            return _matcherAnyMutedRemovedListener;
        }
    }

    /// <summary>
    /// Matches holders of the off-beat listener.
    /// </summary>
    public static IMatcher<AudioEntity> AnyOffBeatListener {
        get {
            if (_matcherAnyOffBeatListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyOffBeatListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyOffBeatListener = matcher;
            }

            return _matcherAnyOffBeatListener;
        }
    }

    public static IMatcher<AudioEntity> AnyOnBeatListener {
        get {
            if (_matcherAnyOnBeatListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyOnBeatListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyOnBeatListener = matcher;
            }

            return _matcherAnyOnBeatListener;
        }
    }

    /// <summary>
    /// Last listener matcher; all seven listener matchers follow the same build-once pattern and
    /// are never rebuilt once set.
    /// </summary>
    public static IMatcher<AudioEntity> AnyUpBeatListener {
        get {
            if (_matcherAnyUpBeatListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyUpBeatListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyUpBeatListener = matcher;
            }

            return _matcherAnyUpBeatListener;
        }
    }

    /// <summary>
    /// Used by AudioContext.appAudioSourceEntity, where GetSingleEntity throws if two entities
    /// match.
    /// </summary>
    public static IMatcher<AudioEntity> AppAudioSource {
        get {
            if (_matcherAppAudioSource == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AppAudioSource);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAppAudioSource = matcher;
            }

            return _matcherAppAudioSource;
        }
    }

    /// <summary>
    /// Matches entities given AddAudio, which sets clip and source together on one component.
    /// </summary>
    public static IMatcher<AudioEntity> Audio {
        get {
            if (_matcherAudio == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Audio);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAudio = matcher;
            }

            return _matcherAudio;
        }
    }

    /// <summary>
    /// Matches entities carrying BeatCounterComponent, whose value field holds the BeatCounter
    /// object.
    /// </summary>
    public static IMatcher<AudioEntity> BeatCounter {
        get {
            if (_matcherBeatCounter == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.BeatCounter);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherBeatCounter = matcher;
            }

            return _matcherBeatCounter;
        }
    }

    /// <summary>
    /// Matches entities whose isBeatPattern flag is on; switching the flag moves them into or out
    /// of this matcher's group.
    /// </summary>
    public static IMatcher<AudioEntity> BeatPattern {
        get {
            if (_matcherBeatPattern == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.BeatPattern);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherBeatPattern = matcher;
            }

            return _matcherBeatPattern;
        }
    }

    /// <summary>
    /// Tracks isDownBeat; an entity joins the group when the flag is set and leaves when it is
    /// cleared.
    /// </summary>
    public static IMatcher<AudioEntity> DownBeat {
        get {
            if (_matcherDownBeat == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.DownBeat);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherDownBeat = matcher;
            }

            return _matcherDownBeat;
        }
    }

    /// <summary>
    /// Backs AudioContext.gameAudioSourceEntity, so at most one entity should match, as
    /// SetGameAudioSource enforces.
    /// </summary>
    public static IMatcher<AudioEntity> GameAudioSource {
        get {
            if (_matcherGameAudioSource == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.GameAudioSource);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherGameAudioSource = matcher;
            }

            return _matcherGameAudioSource;
        }
    }

    /// <summary>
    /// Backs AudioContext.musicEntity; AudioContext.music reads through it without a null check.
    /// </summary>
    public static IMatcher<AudioEntity> Music {
        get {
            if (_matcherMusic == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Music);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherMusic = matcher;
            }

            return _matcherMusic;
        }
    }

    /// <summary>
    /// Backs AudioContext.mutedEntity, so matching entities decide AudioContext.isMuted; e.g. one
    /// matching entity makes it true, none makes it false.
    /// </summary>
    public static IMatcher<AudioEntity> Muted {
        get {
            if (_matcherMuted == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Muted);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherMuted = matcher;
            }

            return _matcherMuted;
        }
    }

    /// <summary>
    /// Tracks isOffBeat; joining and leaving the group follow the flag.
    /// </summary>
    public static IMatcher<AudioEntity> OffBeat {
        get {
            if (_matcherOffBeat == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.OffBeat);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherOffBeat = matcher;
            }

            return _matcherOffBeat;
        }
    }

    /// <summary>
    /// Tracks isOnBeat in the same way.
    /// </summary>
    public static IMatcher<AudioEntity> OnBeat {
        get {
            if (_matcherOnBeat == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.OnBeat);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherOnBeat = matcher;
            }

            return _matcherOnBeat;
        }
    }

    /// <summary>
    /// Matches entities with a PatternCounter component; AudioEntity reads it but has no has-check
    /// for it.
    /// </summary>
    public static IMatcher<AudioEntity> PatternCounter {
        get {
            if (_matcherPatternCounter == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.PatternCounter);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherPatternCounter = matcher;
            }

            return _matcherPatternCounter;
        }
    }

    /// <summary>
    /// Tracks isUpBeat, the last flag matcher.
    /// </summary>
    public static IMatcher<AudioEntity> UpBeat {
        get {
            if (_matcherUpBeat == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.UpBeat);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherUpBeat = matcher;
            }

            return _matcherUpBeat;
        }
    }
}
