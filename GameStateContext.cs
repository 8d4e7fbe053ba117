/*
 * Defines the GameState context and its accessors for singleton state. Value components (geometry
 * progress, high score, largest geometry color, remaining colors, score) each get an entity
 * getter, a value getter, a has check, and Set, Replace and Remove methods. Flags (pause, round
 * started, start round) each get a bool property that creates or destroys the entity holding the
 * flag. Each of these lives on its own entity, which is found through a group built from the
 * matching GameStateMatcher property.
 */
using Entitas;

public sealed class GameStateContext : Context<GameStateEntity> {

    /// <summary>
    /// Passes the component count, names and types from GameStateComponentsLookup, a starting
    /// creation index of 0, a SafeAERC reference counter per entity, and a factory for new
    /// entities.
    /// </summary>
    public GameStateContext()
        : base(
            GameStateComponentsLookup.TotalComponents,
            0,
            new ContextInfo(
                "GameState",
                GameStateComponentsLookup.componentNames,
                GameStateComponentsLookup.componentTypes
            ),
            (entity) => new SafeAERC(entity),
            () => new GameStateEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity gives null when no entity matches, which the has check tests, and throws
    /// when more than one entity matches.
    /// </summary>
    public GameStateEntity geometryProgressEntity { get { return GetGroup(GameStateMatcher.GeometryProgress).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the holder entity, so it fails with a null reference when none exists; check
    /// hasGeometryProgress first.
    /// </summary>
    public GeometryProgressComponent geometryProgress { get { return geometryProgressEntity.geometryProgress; } }
    public bool hasGeometryProgress { get { return geometryProgressEntity != null; } }

    /// <summary>
    /// Creates a separate entity that holds only this component.
    /// </summary>
    public GameStateEntity SetGeometryProgress(float newValue) {
        if (hasGeometryProgress) {
            // Set is only for a fresh context state; a second Set throws, and Replace handles both
            // cases.
            throw new EntitasException("Could not set GeometryProgress!\n" + this + " already has an entity with GeometryProgressComponent!",
                "You should check if the context already has a geometryProgressEntity before setting it or use context.ReplaceGeometryProgress().");
        }
        var entity = CreateEntity();
        entity.AddGeometryProgress(newValue);
        return entity;
    }

    /// <summary>
    /// Works as create or update: a first call with 0.5 creates a holder entity, and a later call
    /// with 0.7 replaces the component on that same entity.
    /// </summary>
    public void ReplaceGeometryProgress(float newValue) {
        var entity = geometryProgressEntity;
        if (entity == null) {
            entity = SetGeometryProgress(newValue);
        } else {
            entity.ReplaceGeometryProgress(newValue);
        }
    }

    public void RemoveGeometryProgress() {
        // Destroys the whole holder entity, so anything else added to it goes too; with no holder
        // this dereferences null.
        geometryProgressEntity.Destroy();
    }

    public GameStateEntity highScoreEntity { get { return GetGroup(GameStateMatcher.HighScore).GetSingleEntity(); } }
    public HighScoreComponent highScore { get { return highScoreEntity.highScore; } }
    public bool hasHighScore { get { return highScoreEntity != null; } }

    /// <summary>
    /// Same pattern as geometry progress, holding an int.
    /// </summary>
    public GameStateEntity SetHighScore(int newValue) {
        if (hasHighScore) {
            throw new EntitasException("Could not set HighScore!\n" + this + " already has an entity with HighScoreComponent!",
                "You should check if the context already has a highScoreEntity before setting it or use context.ReplaceHighScore().");
        }
        var entity = CreateEntity();
        entity.AddHighScore(newValue);
        return entity;
    }

    public void ReplaceHighScore(int newValue) {
        var entity = highScoreEntity;
        if (entity == null) {
            entity = SetHighScore(newValue);
        } else {
            entity.ReplaceHighScore(newValue);
        }
    }

    public void RemoveHighScore() {
        highScoreEntity.Destroy();
    }

    /// <summary>
    /// Same single-holder pattern, holding an int color value.
    /// </summary>
    public GameStateEntity largestGeometryColorEntity { get { return GetGroup(GameStateMatcher.LargestGeometryColor).GetSingleEntity(); } }
    public LargestGeometryColorComponent largestGeometryColor { get { return largestGeometryColorEntity.largestGeometryColor; } }
    public bool hasLargestGeometryColor { get { return largestGeometryColorEntity != null; } }

    public GameStateEntity SetLargestGeometryColor(int newValue) {
        if (hasLargestGeometryColor) {
            throw new EntitasException("Could not set LargestGeometryColor!\n" + this + " already has an entity with LargestGeometryColorComponent!",
                "You should check if the context already has a largestGeometryColorEntity before setting it or use context.ReplaceLargestGeometryColor().");
        }
        var entity = CreateEntity();
        entity.AddLargestGeometryColor(newValue);
        return entity;
    }

    public void ReplaceLargestGeometryColor(int newValue) {
        var entity = largestGeometryColorEntity;
        if (entity == null) {
            entity = SetLargestGeometryColor(newValue);
        } else {
            entity.ReplaceLargestGeometryColor(newValue);
        }
    }

    public void RemoveLargestGeometryColor() {
        largestGeometryColorEntity.Destroy();
    }

    public GameStateEntity pauseEntity { get { return GetGroup(GameStateMatcher.Pause).GetSingleEntity(); } }

    /// <summary>
    /// The setter acts only when the requested state differs from the current one. Setting true
    /// with no flag creates a new entity flagged Pause, setting false destroys the flagged entity,
    /// and setting the current state again does nothing.
    /// </summary>
    public bool isPause {
        get { return pauseEntity != null; }
        set {
            var entity = pauseEntity;
            if (value != (entity != null)) {
                if (value) {
                    // The flag is placed on a fresh entity of its own, never on one of the value
                    // holders.
                    CreateEntity().isPause = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity remainingColorsEntity { get { return GetGroup(GameStateMatcher.RemainingColors).GetSingleEntity(); } }
    public RemainingColorsComponent remainingColors { get { return remainingColorsEntity.remainingColors; } }
    public bool hasRemainingColors { get { return remainingColorsEntity != null; } }

    /// <summary>
    /// Holds an int array; the argument is handed to AddRemainingColors as given.
    /// </summary>
    public GameStateEntity SetRemainingColors(int[] newValue) {
        if (hasRemainingColors) {
            throw new EntitasException("Could not set RemainingColors!\n" + this + " already has an entity with RemainingColorsComponent!",
                "You should check if the context already has a remainingColorsEntity before setting it or use context.ReplaceRemainingColors().");
        }
        var entity = CreateEntity();
        entity.AddRemainingColors(newValue);
        return entity;
    }

    /// <summary>
    /// Same create-or-update path as the other value components.
    /// </summary>
    public void ReplaceRemainingColors(int[] newValue) {
        var entity = remainingColorsEntity;
        if (entity == null) {
            entity = SetRemainingColors(newValue);
        } else {
            entity.ReplaceRemainingColors(newValue);
        }
    }

    public void RemoveRemainingColors() {
        remainingColorsEntity.Destroy();
    }

    public GameStateEntity roundStartedEntity { get { return GetGroup(GameStateMatcher.RoundStarted).GetSingleEntity(); } }

    /// <summary>
    /// Same toggle rule as isPause: creates or destroys a dedicated flagged entity only when the
    /// state changes.
    /// </summary>
    public bool isRoundStarted {
        get { return roundStartedEntity != null; }
        set {
            var entity = roundStartedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRoundStarted = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameStateEntity scoreEntity { get { return GetGroup(GameStateMatcher.Score).GetSingleEntity(); } }
    public ScoreComponent score { get { return scoreEntity.score; } }
    public bool hasScore { get { return scoreEntity != null; } }

    /// <summary>
    /// Score follows the same rule as high score: Set throws when a holder exists, so callers that
    /// update repeatedly use ReplaceScore.
    /// </summary>
    public GameStateEntity SetScore(int newValue) {
        if (hasScore) {
            throw new EntitasException("Could not set Score!\n" + this + " already has an entity with ScoreComponent!",
                "You should check if the context already has a scoreEntity before setting it or use context.ReplaceScore().");
        }
        var entity = CreateEntity();
        entity.AddScore(newValue);
        return entity;
    }

    /// <summary>
    /// The first ReplaceScore creates the holder; each later call replaces the component on it.
    /// </summary>
    public void ReplaceScore(int newValue) {
        var entity = scoreEntity;
        if (entity == null) {
            entity = SetScore(newValue);
        } else {
            entity.ReplaceScore(newValue);
        }
    }

    public void RemoveScore() {
        scoreEntity.Destroy();
    }

    public GameStateEntity startRoundEntity { get { return GetGroup(GameStateMatcher.StartRound).GetSingleEntity(); } }

    /// <summary>
    /// Same toggle rule, for the start-round flag; turning it off destroys its entity.
    /// </summary>
    public bool isStartRound {
        get { return startRoundEntity != null; }
        set {
            var entity = startRoundEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isStartRound = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
