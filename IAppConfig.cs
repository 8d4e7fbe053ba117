/*
 * Unique AppConfig component in the Config context, carrying the target frame rate and a logging
 * host and port.
 */
using Entitas.CodeGeneration.Attributes;

[Config][Unique][ComponentName("AppConfig")][GameKit.ScriptableConfig]
public interface IAppConfig {
  [GameKit.ConfigHeader("App")] int TargetFrameRate { get; }

  [GameKit.ConfigHeader("Logging")] string LoggingHost { get; }
  int LoggingPort { get; }
}
