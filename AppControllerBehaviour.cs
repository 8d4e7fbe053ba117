/*
 * Unity entry point. In Awake it builds AppController from configs and scene objects assigned in
 * the inspector, then forwards Unity lifecycle callbacks to it: Start initializes, Update executes
 * each frame, pausing sets or clears the paused flag, and quitting tears down.
 */
using System;
using System.Threading;
using DG.Tweening;
using DesperateDevs.Logging;
using UnityEngine;

public class AppControllerBehaviour : MonoBehaviour
{
    public ScriptableSceneConfig SceneConfig;
    public ScriptableAppConfig AppConfig;
    public ScriptableGameConfig GameConfig;
    public ScriptableViewConfig ViewConfig;
    public ScriptableThemeConfig[] ThemeConfigs;
    public ScriptableServiceConfig ServiceConfig;
    public MainCameraView MainCamera;

    public UnityView AppCanvas;

    public AudioSource AppAudioSource;
    public AudioSource GameAudioSource;
        
    AppController _appController;

    static readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(AppControllerBehaviour).FullName);

    void Awake ()
    {
        Application.targetFrameRate = AppConfig.TargetFrameRate;
            
        // One System.Random seeds Unity's random generator and then gives the app and view seeds
        // from its next two draws, so all three seeds come from one source.
        var seeder = new System.Random();
        UnityEngine.Random.InitState(seeder.Next());

        _appController = new AppController(
            Contexts.sharedInstance,
            SceneConfig,
            AppConfig,
            GameConfig,
            ViewConfig,
            ThemeConfigs,
            ServiceConfig,
            MainCamera,
            AppCanvas.GetComponent<IView>(),
            AppAudioSource,
            GameAudioSource,
            Thread.CurrentThread,
            seeder.Next(),
            seeder.Next(),
            new UnityTimeProvider());
    }

    void Start ()
    {
        _appController.Initialize();
    }
        
    void Update ()
    {
        _appController.Execute();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // Execute runs once right after pausing, so systems handle the paused flag inside this
        // callback; a resume waits for the next Update.
        if (pauseStatus) {
            _appController.Pause();
            _appController.Execute();
        } else {
            _appController.Resume();
        }
    }
        
    void OnApplicationQuit()
    {
        _appController.TearDown();
    }
}
