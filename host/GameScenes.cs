/*
 * Sets up and drives a headless run of the game. Start drops all tweens, resets the Engine with a
 * save path, makes fresh Entitas contexts, registers the builders for scene 0 (Boot) and scene 1
 * (Game), and then loads the first scene. Each builder creates its scene's GameObjects and
 * components, hands the config assets from Resources to the controller, and passes every root to
 * FillAll. The input helpers find active objects by name with a depth-first walk of the scene
 * tree. They call the pointer, drag, key or debug-option handlers directly, then advance one
 * Engine frame so the game reacts before the next command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Host {
    /// <summary>
    /// Does Unity's part of the start: builds the two build scenes the game expects (Unity would load them
    /// from scene files), loads the first one, and passes input to the objects that handle it.
    /// The host program and the tests start the game through this class alike.
    /// </summary>
    public static class GameScenes {

        /// <summary>
        /// Combines PaintShapeHost with the local application data folder. The Create option makes
        /// only that parent folder exist, and the PaintShapeHost subfolder itself is not created
        /// here.
        /// </summary>
        public static string DefaultSavePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PaintShapeHost");

        /// <summary>
        /// Tweens are cleared and contexts replaced before the scenes are registered, so calling
        /// Start again in one process carries no tweens or entities over; both builders must be
        /// registered before LoadFirstScene runs.
        /// </summary>
        public static void Start(string persistentDataPath) {
            DOTween.Clear(true);
            Engine.Reset(persistentDataPath);
            Contexts.sharedInstance = new Contexts();
            Engine.RegisterScene(0, "Boot", BuildBootScene);
            Engine.RegisterScene(1, "Game", BuildGameScene);
            Engine.LoadFirstScene();
        }

        /// <summary>
        /// A config missing from Resources leaves its controller field null, because Resources.Load
        /// returns null for an unknown path.
        /// </summary>
        static void BuildBootScene() {
            var controller = new GameObject("AppController").AddComponent<AppControllerBehaviour>();
            controller.SceneConfig = Resources.Load<ScriptableSceneConfig>("Configs/SceneConfig");
            controller.AppConfig = Resources.Load<ScriptableAppConfig>("Configs/AppConfig");
            controller.GameConfig = Resources.Load<ScriptableGameConfig>("Configs/GameConfig");
            controller.ViewConfig = Resources.Load<ScriptableViewConfig>("Configs/ViewConfig");
            controller.ServiceConfig = Resources.Load<ScriptableServiceConfig>("Configs/ServiceConfig");
            controller.ThemeConfigs = new[] {
                Resources.Load<ScriptableThemeConfig>("Configs/Themes/Default"),
                Resources.Load<ScriptableThemeConfig>("Configs/Themes/Dark")
            };

            var camera = new GameObject("Main Camera");
            // The MainCamera tag makes this camera the one Camera.main returns, which ScreenPoint
            // relies on to project objects.
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            // MainCameraView places the camera below the shape; the scene's camera looks up at it.
            camera.transform.rotation = Quaternion.Euler(-30, 0, 0);
            controller.MainCamera = camera.AddComponent<MainCameraView>();

            var canvas = new GameObject("AppCanvas");
            canvas.layer = LayerMask.NameToLayer("UI");
            canvas.AddComponent<SafeAreaCanvas>();
            controller.AppCanvas = canvas.AddComponent<UnityView>();

            var banner = new GameObject("Banner");
            // With worldPositionStays false the banner keeps its local values, so the fresh object
            // sits at the canvas origin.
            banner.transform.SetParent(canvas.transform, false);
            banner.AddComponent<UiImage>();
            banner.AddComponent<LayoutElement>();
            banner.AddComponent<UiBanner>();

            controller.AppAudioSource = new GameObject("AppAudioSource").AddComponent<AudioSource>();
            controller.GameAudioSource = new GameObject("GameAudioSource").AddComponent<AudioSource>();

            var root = new GameObject("AppSceneRoot").AddComponent<AppSceneRoot>();

            // The two audio sources are separate root objects, so they are passed here along with
            // the controller and the other roots.
            FillAll(controller, camera, canvas, controller.AppAudioSource, controller.GameAudioSource, root);
        }

        static void BuildGameScene() {
            var controller = new GameObject("GameController").AddComponent<GameControllerBehaviour>();
            // These two fields are written by name through Engine.SetField, not through a
            // property, so the strings must match GameControllerBehaviour's field names exactly.
            Engine.SetField(controller, "_levelConfig", Resources.Load<ScriptableLevelConfig>("Configs/LevelConfig"));
            Engine.SetField(controller, "_audioConfig", Resources.Load<ScriptableAudioConfig>("Configs/AudioConfig"));

            var playField = new GameObject("PlayField");
            // PlayField() finds this object by name; the InputController on it receives every
            // coordinate tap and every drag that has no target name.
            playField.AddComponent<InputController>();

            var canvas = new GameObject("GameCanvas");
            canvas.layer = LayerMask.NameToLayer("UI");
            canvas.AddComponent<Canvas>();
            controller.GameCanvas = canvas.AddComponent<UnityView>();

            var popupBackground = new GameObject("PopupBackground");
            popupBackground.transform.SetParent(canvas.transform, false);
            popupBackground.AddComponent<UiElement>();
            popupBackground.AddComponent<UiPopupBackground>();

            var root = new GameObject("GameSceneRoot").AddComponent<GameSceneRoot>();
            root.StartsHidden = true;

            FillAll(controller, playField, canvas, root);
        }

        /// <summary>
        /// What Unity's serializer gives a scene object: filled fields, and blank objects for the references
        /// the scene does not wire.
        /// </summary>
        static void FillAll(params Object[] roots) {
            // A Component stands for its GameObject; any other Object that is not a GameObject
            // makes the cast throw InvalidCastException.
            foreach (var root in roots) {
                Engine.FillPlaceholders(root is Component component ? component.gameObject : (GameObject)root);
            }
        }

        /// <summary>
        /// Runs count Engine frames in turn; a count of zero or less runs none.
        /// </summary>
        public static void Frames(int count) {
            for (var i = 0; i < count; i++) {
                Engine.Frame();
            }
        }

        /// <summary>
        /// The active objects of that name, in the order of the scene tree.
        /// </summary>
        public static List<GameObject> FindActive(string name) {
            var found = new List<GameObject>();
            // The roots are taken in Engine.AllRootObjects order and each subtree is walked parent
            // first, so of two active objects named OK, the one higher in the tree is index 0.
            foreach (var root in Engine.AllRootObjects()) {
                Collect(root.transform, name, found);
            }
            return found;
        }

        static void Collect(Transform transform, string name, List<GameObject> found) {
            // An inactive object makes activeInHierarchy false for its whole subtree, so returning
            // here skips every descendant too.
            if (!transform.gameObject.activeInHierarchy) {
                return;
            }
            if (transform.gameObject.name == name) {
                found.Add(transform.gameObject);
            }
            for (var i = 0; i < transform.childCount; i++) {
                Collect(transform.GetChild(i), name, found);
            }
        }

        /// <summary>
        /// The index counts matches in FindActive order. An index at or past the count throws
        /// ArgumentException, for example index 2 with 2 found, and a negative index makes the list
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        static GameObject FindOne(string name, int index) {
            var found = FindActive(name);
            if (index >= found.Count) {
                throw new ArgumentException($"no active object '{name}' #{index} ({found.Count} found)");
            }
            return found[index];
        }

        /// <summary>
        /// The first object from this one up that handles the event, as Unity's event system picks it.
        /// </summary>
        static GameObject Handler<T>(GameObject target) where T : class {
            for (var t = target.transform; t != null; t = t.parent) {
                // OfType matches interfaces, so any component that implements T counts, and the
                // target itself is checked before its parents.
                if (t.gameObject.GetComponents<Component>().OfType<T>().Any()) {
                    return t.gameObject;
                }
            }
            return null;
        }

        static void Send<T>(GameObject target, Action<T> call) where T : class {
            var handler = Handler<T>(target);
            // If no object up the chain handles T, the event is dropped with no error.
            if (handler == null) {
                return;
            }
            // ToList copies the matches first, so a handler that adds or removes components does
            // not break this loop; every matching component on the handler object is called, and
            // none on its parents.
            foreach (var component in handler.GetComponents<Component>().OfType<T>().ToList()) {
                call(component);
            }
        }

        /// <summary>
        /// Down, up and click go out in that order, each to its own nearest handler, which may be
        /// different objects up the tree. All three share one event data placed at the target's
        /// screen point, and then one frame runs.
        /// </summary>
        public static void Click(string name, int index = 0) {
            var target = FindOne(name, index);
            // The event data is built without an EventSystem.
            var data = new PointerEventData(null) { position = ScreenPoint(target) };
            Send<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            Send<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            Engine.Frame();
        }

        static GameObject PlayField() {
            // First() throws InvalidOperationException when no active PlayField exists, for
            // example while only the boot scene is loaded.
            return FindActive("PlayField").First();
        }

        /// <summary>
        /// The position is in screen pixels. Only a click event is sent, always to PlayField's
        /// handler whatever lies at that point, and pressPosition equals position so the press and
        /// release share one spot.
        /// </summary>
        public static void Tap(Vector2 position) {
            var data = new PointerEventData(null) { position = position, pressPosition = position };
            Send<IPointerClickHandler>(PlayField(), h => h.OnPointerClick(data));
            Engine.Frame();
        }

        /// <summary>
        /// Taps the point where the named object projects on screen, but the event still goes to
        /// PlayField, not to the object.
        /// </summary>
        public static void Tap(string name) {
            Tap(ScreenPoint(FindOne(name, 0)));
        }

        static Vector2 ScreenPoint(GameObject target) {
            // Camera.main is null when no camera is tagged MainCamera, and this line then throws.
            // The depth in z is dropped.
            var screen = Camera.main.WorldToScreenPoint(target.transform.position);
            return new Vector2(screen.x, screen.y);
        }

        /// <summary>
        /// With no name the drag starts at the screen centre on PlayField, otherwise at the left
        /// edge at half height on the named object. For example, Drag(100, 0) on a 1920x1080 screen
        /// starts at (960, 540) and ends at (1060, 540) with delta (100, 0), in a single drag step.
        /// </summary>
        public static void Drag(float dx, float dy, string name = null) {
            var target = name == null ? PlayField() : FindOne(name, 0);
            var start = name == null ? new Vector2(Screen.width / 2f, Screen.height / 2f) : new Vector2(0, Screen.height / 2f);
            var delta = new Vector2(dx, dy);
            var begin = new PointerEventData(null) { position = start, pressPosition = start };
            var drag = new PointerEventData(null) { position = start + delta, pressPosition = start, delta = delta };
            // End reuses the drag data, so its position is the end point of the drag.
            Send<IBeginDragHandler>(target, h => h.OnBeginDrag(begin));
            Send<IDragHandler>(target, h => h.OnDrag(drag));
            Send<IEndDragHandler>(target, h => h.OnEndDrag(drag));
            Engine.Frame();
        }

        public static void Key(string name) {
            // Enum.Parse is case-sensitive, so 'Space' parses and 'space' throws
            // ArgumentException; a numeric string such as '32' also parses, as a raw KeyCode
            // value.
            Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), name));
            Engine.Frame();
        }

        /// <summary>
        /// GetMethod finds a public method of SROptions by its exact name and calls it on
        /// SROptions.Current with no arguments. An overloaded name throws AmbiguousMatchException,
        /// and a method with parameters throws TargetParameterCountException. An exception inside
        /// the option arrives wrapped in TargetInvocationException.
        /// </summary>
        public static void Option(string name) {
            (typeof(SROptions).GetMethod(name) ?? throw new ArgumentException($"no option '{name}'")).Invoke(SROptions.Current, null);
            Engine.Frame();
        }
    }
}
