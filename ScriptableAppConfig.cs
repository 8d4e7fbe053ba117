/*
 * Unity asset, made from the GameKit/Configs/AppConfig menu, whose inspector-set frame rate and
 * logging host and port reach callers read-only through IAppConfig.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/AppConfig")]
public class ScriptableAppConfig : ScriptableObject, IAppConfig
{
    [Header("App"), SerializeField] int _targetFrameRate;
    [Header("Logging"), SerializeField] string _loggingHost;
    [SerializeField] int _loggingPort;

    public int TargetFrameRate => _targetFrameRate;
    public string LoggingHost => _loggingHost;
    public int LoggingPort => _loggingPort;
}
