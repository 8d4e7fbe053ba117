/*
 * Typed accessors over Entitas's index-based GetComponent, HasComponent, AddComponent,
 * ReplaceComponent and RemoveComponent. Data components come from CreateComponent, which draws on
 * the entity's pool for that index, and are filled before they are attached. Listener components
 * hold a list that the Add methods grow in place and then set again through Replace, so the change
 * is announced as a replacement. Flag components are switched by bool properties that reuse a
 * pooled instance or fall back to one shared static instance per flag.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// Entity type for the audio context. Each accessor reads or writes a component slot by its index
/// in AudioComponentsLookup.
/// </summary>
public sealed class AudioEntity : Entity {

    /// <summary>
    /// Getter only; GetComponent throws when the entity lacks this component, and this type
    /// declares no has-check for it, so callers must know it is present.
    /// </summary>
    public AnyBeatPatternListenerComponent anyBeatPatternListener { get { return (AnyBeatPatternListenerComponent)GetComponent(AudioComponentsLookup.AnyBeatPatternListener); } }

    public AnyDownBeatListenerComponent anyDownBeatListener { get { return (AnyDownBeatListenerComponent)GetComponent(AudioComponentsLookup.AnyDownBeatListener); } }

    public AnyMutedListenerComponent anyMutedListener { get { return (AnyMutedListenerComponent)GetComponent(AudioComponentsLookup.AnyMutedListener); } }
    public bool hasAnyMutedListener { get { return HasComponent(AudioComponentsLookup.AnyMutedListener); } }

    /// <summary>
    /// Always builds a new component object, even when one is already attached, and
    /// ReplaceComponent swaps it in or adds it if it is absent; the list is stored as passed, not
    /// copied.
    /// </summary>
    public void ReplaceAnyMutedListener(List<IAnyMutedListener> newValue) {
        var index = AudioComponentsLookup.AnyMutedListener;
        AnyMutedListenerComponent component = (AnyMutedListenerComponent)CreateComponent(index, typeof(AnyMutedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyMutedListener(IAnyMutedListener value) {
        // Reuses the current list object instead of copying it, so the old and new components
        // share one list; adding the same listener twice stores it twice.
        var list = hasAnyMutedListener ? anyMutedListener.value : new List<IAnyMutedListener>();
        list.Add(value);
        // The replacement uses a new component object, so a replace notification is raised even
        // though the list object is the same.
        ReplaceAnyMutedListener(list);
    }

    public AnyMutedRemovedListenerComponent anyMutedRemovedListener { get { return (AnyMutedRemovedListenerComponent)GetComponent(AudioComponentsLookup.AnyMutedRemovedListener); } }
    public bool hasAnyMutedRemovedListener { get { return HasComponent(AudioComponentsLookup.AnyMutedRemovedListener); } }

    public void ReplaceAnyMutedRemovedListener(List<IAnyMutedRemovedListener> newValue) {
        var index = AudioComponentsLookup.AnyMutedRemovedListener;
        AnyMutedRemovedListenerComponent component = (AnyMutedRemovedListenerComponent)CreateComponent(index, typeof(AnyMutedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyMutedRemovedListener(IAnyMutedRemovedListener value) {
        // Same pattern as the muted listener: the first call starts an empty list, and later calls
        // append to the existing one.
        var list = hasAnyMutedRemovedListener ? anyMutedRemovedListener.value : new List<IAnyMutedRemovedListener>();
        list.Add(value);
        ReplaceAnyMutedRemovedListener(list);
    }

    public AnyOffBeatListenerComponent anyOffBeatListener { get { return (AnyOffBeatListenerComponent)GetComponent(AudioComponentsLookup.AnyOffBeatListener); } }

    public AnyOnBeatListenerComponent anyOnBeatListener { get { return (AnyOnBeatListenerComponent)GetComponent(AudioComponentsLookup.AnyOnBeatListener); } }

    public AnyUpBeatListenerComponent anyUpBeatListener { get { return (AnyUpBeatListenerComponent)GetComponent(AudioComponentsLookup.AnyUpBeatListener); } }

    public AppAudioSourceComponent appAudioSource { get { return (AppAudioSourceComponent)GetComponent(AudioComponentsLookup.AppAudioSource); } }

    /// <summary>
    /// AddComponent throws if AppAudioSource is already attached; at context level,
    /// SetAppAudioSource refuses a second entity.
    /// </summary>
    public void AddAppAudioSource(UnityEngine.AudioSource newValue) {
        var index = AudioComponentsLookup.AppAudioSource;
        AppAudioSourceComponent component = (AppAudioSourceComponent)CreateComponent(index, typeof(AppAudioSourceComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public AudioComponent audio { get { return (AudioComponent)GetComponent(AudioComponentsLookup.Audio); } }
    public bool hasAudio { get { return HasComponent(AudioComponentsLookup.Audio); } }

    /// <summary>
    /// Clip and source are set together on one component, and a second AddAudio on the same entity
    /// throws because AddComponent refuses duplicates.
    /// </summary>
    public void AddAudio(UnityEngine.AudioClip newAudioClip, UnityEngine.AudioSource newAudioSource) {
        var index = AudioComponentsLookup.Audio;
        AudioComponent component = (AudioComponent)CreateComponent(index, typeof(AudioComponent));
        component.AudioClip = newAudioClip;
        component.AudioSource = newAudioSource;
        AddComponent(index, component);
    }

    public BeatCounterComponent beatCounter { get { return (BeatCounterComponent)GetComponent(AudioComponentsLookup.BeatCounter); } }

    /// <summary>
    /// Fallback instance shared by every entity that sets isBeatPattern while this index's pool is
    /// empty; the flag reads only whether the component is present.
    /// </summary>
    static readonly BeatPatternComponent beatPatternComponent = new BeatPatternComponent();

    public bool isBeatPattern {
        get { return HasComponent(AudioComponentsLookup.BeatPattern); }
        set {
            // Changes only when the requested value differs, which keeps AddComponent from
            // throwing on a flag that is already set and RemoveComponent from throwing on one that
            // is absent.
            if (value != isBeatPattern) {
                var index = AudioComponentsLookup.BeatPattern;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a component released to the pool earlier; e.g. after one entity
                    // clears the flag, the next entity to set it pops that object.
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : beatPatternComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly DownBeatComponent downBeatComponent = new DownBeatComponent();

    /// <summary>
    /// DownBeat and the flags after it use the same switch: a pooled instance first, the shared
    /// static one otherwise, and no change when the value is already as requested.
    /// </summary>
    public bool isDownBeat {
        get { return HasComponent(AudioComponentsLookup.DownBeat); }
        set {
            if (value != isDownBeat) {
                var index = AudioComponentsLookup.DownBeat;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : downBeatComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public GameAudioSourceComponent gameAudioSource { get { return (GameAudioSourceComponent)GetComponent(AudioComponentsLookup.GameAudioSource); } }

    public void AddGameAudioSource(UnityEngine.AudioSource newValue) {
        var index = AudioComponentsLookup.GameAudioSource;
        GameAudioSourceComponent component = (GameAudioSourceComponent)CreateComponent(index, typeof(GameAudioSourceComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public MusicComponent music { get { return (MusicComponent)GetComponent(AudioComponentsLookup.Music); } }
    public bool hasMusic { get { return HasComponent(AudioComponentsLookup.Music); } }

    static readonly MutedComponent mutedComponent = new MutedComponent();

    /// <summary>
    /// Per-entity muted flag; AudioContext.isMuted uses it to find or create its single muted
    /// entity.
    /// </summary>
    public bool isMuted {
        get { return HasComponent(AudioComponentsLookup.Muted); }
        set {
            if (value != isMuted) {
                var index = AudioComponentsLookup.Muted;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : mutedComponent;

                    // Setting it puts this entity in AudioMatcher.Muted's group, which
                    // AudioContext.mutedEntity reads; if two entities carried it, that lookup
                    // would throw.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly OffBeatComponent offBeatComponent = new OffBeatComponent();

    public bool isOffBeat {
        get { return HasComponent(AudioComponentsLookup.OffBeat); }
        set {
            if (value != isOffBeat) {
                var index = AudioComponentsLookup.OffBeat;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : offBeatComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    static readonly OnBeatComponent onBeatComponent = new OnBeatComponent();

    public bool isOnBeat {
        get { return HasComponent(AudioComponentsLookup.OnBeat); }
        set {
            if (value != isOnBeat) {
                var index = AudioComponentsLookup.OnBeat;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : onBeatComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public PatternCounterComponent patternCounter { get { return (PatternCounterComponent)GetComponent(AudioComponentsLookup.PatternCounter); } }

    /// <summary>
    /// GetComponent throws if the entity has no Pitch component; test hasPitch first.
    /// </summary>
    public PitchComponent pitch { get { return (PitchComponent)GetComponent(AudioComponentsLookup.Pitch); } }
    public bool hasPitch { get { return HasComponent(AudioComponentsLookup.Pitch); } }

    /// <summary>
    /// Pitch and Volume accept any float with no range check here; the value is stored as passed.
    /// </summary>
    public void AddPitch(float newValue) {
        var index = AudioComponentsLookup.Pitch;
        PitchComponent component = (PitchComponent)CreateComponent(index, typeof(PitchComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    static readonly UpBeatComponent upBeatComponent = new UpBeatComponent();

    /// <summary>
    /// Last of the flag switches; same pooled-or-shared rule as isBeatPattern.
    /// </summary>
    public bool isUpBeat {
        get { return HasComponent(AudioComponentsLookup.UpBeat); }
        set {
            if (value != isUpBeat) {
                var index = AudioComponentsLookup.UpBeat;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : upBeatComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Same precondition as pitch: read only after hasVolume returns true.
    /// </summary>
    public VolumeComponent volume { get { return (VolumeComponent)GetComponent(AudioComponentsLookup.Volume); } }
    public bool hasVolume { get { return HasComponent(AudioComponentsLookup.Volume); } }

    /// <summary>
    /// AddComponent refuses a second Volume on the same entity; to change it, remove the component
    /// first or replace it through the base ReplaceComponent.
    /// </summary>
    public void AddVolume(float newValue) {
        var index = AudioComponentsLookup.Volume;
        VolumeComponent component = (VolumeComponent)CreateComponent(index, typeof(VolumeComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }
}
