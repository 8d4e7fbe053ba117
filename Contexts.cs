/*
 * Owns one instance of each of the six contexts and registers the primary entity indices that let
 * code look entities up by a key. The constructor builds every context before calling
 * InitializeEntityIndices, because the indices read groups from those contexts. A lazily created
 * shared instance is available through sharedInstance.
 */
using Entitas;

public sealed class Contexts : IContexts {

    /// <summary>
    /// Created on first read if nothing was assigned. Assigning a value replaces it, and an
    /// assigned null is rebuilt on the next read.
    /// </summary>
    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    static Contexts _sharedInstance;

    public AppContext app { get; set; }
    public AudioContext audio { get; set; }
    public ConfigContext config { get; set; }
    public GameContext game { get; set; }
    public GameStateContext gameState { get; set; }
    public InputContext input { get; set; }

    /// <summary>
    /// A new array is built on each read, so it reflects contexts swapped in through the setters.
    /// </summary>
    public IContext[] allContexts { get { return new IContext [] { app, audio, config, game, gameState, input }; } }

    public Contexts() {
        app = new AppContext();
        audio = new AudioContext();
        config = new ConfigContext();
        game = new GameContext();
        gameState = new GameStateContext();
        input = new InputContext();

        InitializeEntityIndices();
    }

    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }

    public const string ModalStack = "ModalStack";
    public const string ObjectPool = "ObjectPool";
    public const string PendingInitialization = "PendingInitialization";
    public const string Theme = "Theme";

    public void InitializeEntityIndices() {
        // Each primary index maps a key read from one component field to a single entity of the
        // matching group. A second entity with the same key makes Entitas throw.
        app.AddEntityIndex(new PrimaryEntityIndex<AppEntity, ModalCategory>(
            ModalStack,
            app.GetGroup(AppMatcher.ModalStack),
            (e, c) => ((ModalStackComponent)c).Category));

        game.AddEntityIndex(new PrimaryEntityIndex<GameEntity, string>(
            ObjectPool,
            game.GetGroup(GameMatcher.ObjectPool),
            (e, c) => ((ObjectPoolComponent)c).Id));

        // Keyed by the stored object itself, so lookups compare keys with that object's own
        // equality and hash code.
        app.AddEntityIndex(new PrimaryEntityIndex<AppEntity, object>(
            PendingInitialization,
            app.GetGroup(AppMatcher.PendingInitialization),
            (e, c) => ((PendingInitializationComponent)c).Value));

        app.AddEntityIndex(new PrimaryEntityIndex<AppEntity, string>(
            Theme,
            app.GetGroup(AppMatcher.Theme),
            (e, c) => ((ThemeComponent)c).Id));
    }
}
