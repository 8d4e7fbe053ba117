/*
 * Entitas context for audio entities. The constructor takes its component count, names and types
 * from AudioComponentsLookup, numbers entities from 0, uses SafeAERC reference counting and builds
 * AudioEntity instances. Each single-entity accessor finds its entity through a cached group and
 * GetSingleEntity, which returns null when nothing matches and throws when two entities match. The
 * Set methods refuse to create a second entity, and isMuted keeps at most one muted entity alive.
 */
using Entitas;

public sealed class AudioContext : Context<AudioEntity> {

    public AudioContext()
        : base(
            AudioComponentsLookup.TotalComponents,
            0,
            new ContextInfo(
                "Audio",
                AudioComponentsLookup.componentNames,
                AudioComponentsLookup.componentTypes
            ),
            (entity) => new SafeAERC(entity),
            () => new AudioEntity()
        ) {
    }

    public AudioEntity appAudioSourceEntity { get { return GetGroup(AudioMatcher.AppAudioSource).GetSingleEntity(); } }
    /// <summary>
    /// Reads straight through the entity, so reading this while hasAppAudioSource is false throws;
    /// check that first.
    /// </summary>
    public AppAudioSourceComponent appAudioSource { get { return appAudioSourceEntity.appAudioSource; } }
    public bool hasAppAudioSource { get { return appAudioSourceEntity != null; } }

    public AudioEntity SetAppAudioSource(UnityEngine.AudioSource newValue) {
        // Throws rather than adding a second entity, which keeps GetSingleEntity from ever finding
        // two matches.
        if (hasAppAudioSource) {
            throw new EntitasException("Could not set AppAudioSource!\n" + this + " already has an entity with AppAudioSourceComponent!",
                "You should check if the context already has a appAudioSourceEntity before setting it or use context.ReplaceAppAudioSource().");
        }
        var entity = CreateEntity();
        entity.AddAppAudioSource(newValue);
        return entity;
    }

    public AudioEntity gameAudioSourceEntity { get { return GetGroup(AudioMatcher.GameAudioSource).GetSingleEntity(); } }
    public GameAudioSourceComponent gameAudioSource { get { return gameAudioSourceEntity.gameAudioSource; } }
    public bool hasGameAudioSource { get { return gameAudioSourceEntity != null; } }

    public AudioEntity SetGameAudioSource(UnityEngine.AudioSource newValue) {
        if (hasGameAudioSource) {
            throw new EntitasException("Could not set GameAudioSource!\n" + this + " already has an entity with GameAudioSourceComponent!",
                "You should check if the context already has a gameAudioSourceEntity before setting it or use context.ReplaceGameAudioSource().");
        }
        var entity = CreateEntity();
        entity.AddGameAudioSource(newValue);
        return entity;
    }

    public AudioEntity musicEntity { get { return GetGroup(AudioMatcher.Music).GetSingleEntity(); } }
    public MusicComponent music { get { return musicEntity.music; } }

    public AudioEntity mutedEntity { get { return GetGroup(AudioMatcher.Muted).GetSingleEntity(); } }
    public bool isMuted {
        get { return mutedEntity != null; }
        set {
            var entity = mutedEntity;
            // Acts only when the requested state differs from the current one; e.g. setting true
            // twice creates one entity, and setting false destroys the whole entity, not just its
            // flag.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isMuted = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
