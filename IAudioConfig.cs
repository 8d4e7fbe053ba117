/*
 * Unique AudioConfig component in the Config context, holding the shoot, explosion, level-complete
 * and level-fail clips.
 */
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

[Config][Unique][ComponentName("AudioConfig")][GameKit.ScriptableConfig]
public interface IAudioConfig {
  AudioClip Shoot { get; }
  AudioClip Explosion { get; }

  AudioClip LevelComplete { get; }
  AudioClip LevelFail { get; }
}
