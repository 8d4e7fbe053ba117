/*
 * Provides cached matchers for every GameState component index, including the Any…Listener
 * indices, plus helpers that pass through to AllOf and AnyOf. Each property builds an AllOf
 * matcher on one index from GameStateComponentsLookup the first time it is read. It attaches the
 * lookup's component names and keeps the result in a static field. Later reads return that same
 * instance, which is what the context's singleton accessors use to get their groups.
 */
using Entitas;

public sealed class GameStateMatcher {

    /// <summary>
    /// One static backing field per listener matcher; each stays null until its property is first
    /// read.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherAnyGeometryProgressListener;
    static IMatcher<GameStateEntity> _matcherAnyHighScoreListener;
    static IMatcher<GameStateEntity> _matcherAnyLargestGeometryColorListener;
    static IMatcher<GameStateEntity> _matcherAnyPauseListener;
    /// <summary>
    /// Pause has two listener indices, AnyPauseListener and AnyPauseRemovedListener, and each gets
    /// its own cached matcher.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherAnyPauseRemovedListener;
    static IMatcher<GameStateEntity> _matcherAnyRemainingColorsListener;
    static IMatcher<GameStateEntity> _matcherAnyRoundStartedListener;
    static IMatcher<GameStateEntity> _matcherAnyScoreListener;
    static IMatcher<GameStateEntity> _matcherAnyStartRoundListener;

    public static IMatcher<GameStateEntity> AnyGeometryProgressListener {
        get {
            // Builds the matcher only when the field is still null; every later read skips this
            // block.
            if (_matcherAnyGeometryProgressListener == null) {
                // The cast to Matcher is needed because AllOf returns an interface that does not
                // expose componentNames.
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyGeometryProgressListener);
                // The names are used when the matcher is printed, so its text shows component
                // names rather than bare indices.
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyGeometryProgressListener = matcher;
            }

            return _matcherAnyGeometryProgressListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyHighScoreListener {
        get {
            // Same lazy build as above, for the high-score listener index.
            if (_matcherAnyHighScoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyHighScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyHighScoreListener = matcher;
            }

            return _matcherAnyHighScoreListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyLargestGeometryColorListener {
        get {
            if (_matcherAnyLargestGeometryColorListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyLargestGeometryColorListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyLargestGeometryColorListener = matcher;
            }

            return _matcherAnyLargestGeometryColorListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyPauseListener {
        get {
            // Builds the matcher for listeners on the pause flag; the removal listener below has a
            // separate index and so a separate matcher.
            if (_matcherAnyPauseListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyPauseListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyPauseListener = matcher;
            }

            return _matcherAnyPauseListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyPauseRemovedListener {
        get {
            // Matches entities holding the AnyPauseRemovedListener component, which is kept apart
            // from AnyPauseListener.
            if (_matcherAnyPauseRemovedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyPauseRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyPauseRemovedListener = matcher;
            }

            return _matcherAnyPauseRemovedListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyRemainingColorsListener {
        get {
            // Matches entities holding listeners for the remaining-colors component; built once
            // like the rest.
            if (_matcherAnyRemainingColorsListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyRemainingColorsListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyRemainingColorsListener = matcher;
            }

            return _matcherAnyRemainingColorsListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyRoundStartedListener {
        get {
            if (_matcherAnyRoundStartedListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyRoundStartedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyRoundStartedListener = matcher;
            }

            return _matcherAnyRoundStartedListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyScoreListener {
        get {
            if (_matcherAnyScoreListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyScoreListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyScoreListener = matcher;
            }

            return _matcherAnyScoreListener;
        }
    }

    public static IMatcher<GameStateEntity> AnyStartRoundListener {
        get {
            // Last of the listener matchers; the component matchers below follow the same
            // build-once pattern.
            if (_matcherAnyStartRoundListener == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.AnyStartRoundListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherAnyStartRoundListener = matcher;
            }

            return _matcherAnyStartRoundListener;
        }
    }

    /// <summary>
    /// Backing fields for the component matchers sit next to their properties rather than with the
    /// listener fields above.
    /// </summary>
    static IMatcher<GameStateEntity> _matcherGeometryProgress;

    /// <summary>
    /// GameStateContext.geometryProgressEntity builds its group from this matcher, so this is what
    /// finds the single progress holder.
    /// </summary>
    public static IMatcher<GameStateEntity> GeometryProgress {
        get {
            if (_matcherGeometryProgress == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GeometryProgress);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGeometryProgress = matcher;
            }

            return _matcherGeometryProgress;
        }
    }

    static IMatcher<GameStateEntity> _matcherHighScore;

    public static IMatcher<GameStateEntity> HighScore {
        get {
            // Matches every entity carrying HighScore; the context expects at most one.
            if (_matcherHighScore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.HighScore);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherHighScore = matcher;
            }

            return _matcherHighScore;
        }
    }

    static IMatcher<GameStateEntity> _matcherLargestGeometryColor;

    public static IMatcher<GameStateEntity> LargestGeometryColor {
        get {
            if (_matcherLargestGeometryColor == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LargestGeometryColor);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLargestGeometryColor = matcher;
            }

            return _matcherLargestGeometryColor;
        }
    }

    static IMatcher<GameStateEntity> _matcherPause;

    /// <summary>
    /// Matches entities flagged Pause; isPause counts one entity here as paused.
    /// </summary>
    public static IMatcher<GameStateEntity> Pause {
        get {
            if (_matcherPause == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Pause);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPause = matcher;
            }

            return _matcherPause;
        }
    }

    static IMatcher<GameStateEntity> _matcherRemainingColors;

    /// <summary>
    /// Used by remainingColorsEntity to find the entity holding the colors array.
    /// </summary>
    public static IMatcher<GameStateEntity> RemainingColors {
        get {
            if (_matcherRemainingColors == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemainingColors);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemainingColors = matcher;
            }

            return _matcherRemainingColors;
        }
    }

    static IMatcher<GameStateEntity> _matcherRoundStarted;

    /// <summary>
    /// Matches the round-started flag entity that isRoundStarted tests for.
    /// </summary>
    public static IMatcher<GameStateEntity> RoundStarted {
        get {
            if (_matcherRoundStarted == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RoundStarted);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRoundStarted = matcher;
            }

            return _matcherRoundStarted;
        }
    }

    static IMatcher<GameStateEntity> _matcherScore;

    /// <summary>
    /// Matches the score holder; a second Score entity would make GetSingleEntity throw.
    /// </summary>
    public static IMatcher<GameStateEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Score);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    static IMatcher<GameStateEntity> _matcherStartRound;

    /// <summary>
    /// Matches the start-round flag entity toggled by isStartRound.
    /// </summary>
    public static IMatcher<GameStateEntity> StartRound {
        get {
            if (_matcherStartRound == null) {
                var matcher = (Matcher<GameStateEntity>)Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.StartRound);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherStartRound = matcher;
            }

            return _matcherStartRound;
        }
    }

    /// <summary>
    /// Builds a new, uncached matcher on each call; an entity matches only if it has every listed
    /// index.
    /// </summary>
    public static IAllOfMatcher<GameStateEntity> AllOf(params int[] indices) {
        return Matcher<GameStateEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines the indices of the given matchers into one all-of matcher.
    /// </summary>
    public static IAllOfMatcher<GameStateEntity> AllOf(params IMatcher<GameStateEntity>[] matchers) {
        return Matcher<GameStateEntity>.AllOf(matchers);
    }

    /// <summary>
    /// An entity matches if it has at least one of the listed indices; also uncached.
    /// </summary>
    public static IAnyOfMatcher<GameStateEntity> AnyOf(params int[] indices) {
        return Matcher<GameStateEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of form taking matchers instead of raw indices.
    /// </summary>
    public static IAnyOfMatcher<GameStateEntity> AnyOf(params IMatcher<GameStateEntity>[] matchers) {
        return Matcher<GameStateEntity>.AnyOf(matchers);
    }
}
