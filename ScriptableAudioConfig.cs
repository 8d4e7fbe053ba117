/*
 * Unity asset holding four inspector-set audio clips, exposed read-only through IAudioConfig; a
 * clip left unassigned in the inspector comes back as null.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/AudioConfig")]
public class ScriptableAudioConfig : ScriptableObject, IAudioConfig
{
    [SerializeField] AudioClip _shoot;
    [SerializeField] AudioClip _explosion;
    [SerializeField] AudioClip _levelComplete;
    [SerializeField] AudioClip _levelFail;

    public AudioClip Shoot => _shoot;
    public AudioClip Explosion => _explosion;
    public AudioClip LevelComplete => _levelComplete;
    public AudioClip LevelFail => _levelFail;
}
