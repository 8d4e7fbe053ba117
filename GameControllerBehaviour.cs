/*
 * Scene component that owns the game's startup. Awake stores a static Instance and the shared
 * contexts. Initialize then sets the active scene, starts DOTween, creates the GameController,
 * stores the level and audio configs and initializes the controller.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class GameControllerBehaviour : MonoBehaviour
{
	public static GameControllerBehaviour Instance;

	[SerializeField]
	ScriptableLevelConfig _levelConfig = default;

	[SerializeField]
	ScriptableAudioConfig _audioConfig = default;

	public UnityView GameCanvas;

	Contexts _contexts;

	GameController _gameController;

	void Awake()
	{
		Instance = this;

		_contexts = Contexts.sharedInstance;
	}

	public void Initialize()
	{
		SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(_contexts.config.scene.StartIndex));
		DOTween.Init();

		_gameController = new GameController(Contexts.sharedInstance, GameCanvas.GetComponent<IView>());

		// Configs are stored before the controller's Initialize so its systems can read them.
		_contexts.config.SetLevelConfig(_levelConfig);
		_contexts.config.SetAudioConfig(_audioConfig);

		_gameController.Initialize();
	}

	void Update()
	{
		// Null-conditional because Update can run before Initialize has created the controller.
		_gameController?.Execute();
	}
}
