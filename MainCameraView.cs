/*
 * Places a perspective camera so that all non-destroyed geometry meshes fit in view, and sets its
 * background color from the theme config. At Start it creates listener entities for theme and
 * geometry events. Each geometry event measures every geometry mesh again, builds a box with a
 * square footprint, works out a camera distance from the field of view and moves the camera back
 * along negative Z. Shake jiggles the camera around the stored framing position and puts it back
 * afterwards, and each new framing cancels any running shake.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class MainCameraView : MonoBehaviour, IAnyThemeConfigListener, IAnyGeometryListener
{
    [SerializeField] float _zoom = 0.6f;
    Camera _camera;
    Contexts _contexts;
    ConfigEntity _configListener;
    GameEntity _gameListener;
    Bounds _bounds;
    Bounds _meshBounds;
    Entitas.IGroup<GameEntity> _geometryEntities;
    Vector3 _position;
    Tweener _shakeTween;
    
    public Camera Camera => _camera;
    
    void Start()
    {
        _contexts = Contexts.sharedInstance;
        _camera = GetComponent<Camera>();
        
        _configListener = _contexts.config.CreateEntity();
        _configListener.AddAnyThemeConfigListener(this);
        // Applies the theme already present at startup; the listener handles later changes.
        OnAnyThemeConfig(null, Contexts.sharedInstance.config.theme);
        
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyGeometryListener(this);
        
        _geometryEntities = _contexts.game.GetGroup(GameMatcher.AllOf(
            GameMatcher.Geometry).NoneOf(
            GameMatcher.Destroyed));
    }
    
    void OnDestroy()
    {
        // Destroying the listener entities also drops the listener components they carry.
        _configListener?.Destroy();
        _gameListener?.Destroy();
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireCube(_bounds.center, _bounds.size);
            
        Gizmos.color = Color.green;
        Gizmos.DrawWireCube(_meshBounds.center, _meshBounds.size);
    }

    public void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value)
    {
        _camera.backgroundColor = value.CameraBackgroundColor;
    }

    public void OnAnyGeometry(GameEntity entity, GeometryData value)
    {
        float minY = float.MaxValue;
        float maxY = float.MinValue;
        float maxWidth = 0;

        foreach (var e in _geometryEntities)
        {
            var meshData = e.geometry.Value;
            
            meshData.MeshConfig.Mesh.RecalculateBounds();

            var meshBounds = meshData.MeshConfig.Mesh.bounds;
            // Only the last mesh's bounds survive the loop, and they are used just for the green
            // gizmo.
            _meshBounds = meshBounds;
            var meshMinPos = meshBounds.min;
            minY = Mathf.Min(minY, meshMinPos.y);
            // Corner width blends from the corner's XZ distance from the origin toward the
            // absolute value of its smaller axis as Roundness goes from 0 to 1. A min corner at
            // (-3, y, -4) gives 5 at Roundness 0, 4 at Roundness 1 and 4.5 at Roundness 0.5.
            var minCornerWidth = Mathf.Lerp(Mathf.Sqrt(meshMinPos.x * meshMinPos.x + meshMinPos.z * meshMinPos.z), Mathf.Abs(Mathf.Min(meshMinPos.x, meshMinPos.z)), meshData.MeshConfig.Roundness);

            var meshMaxPos = meshBounds.max;
            maxY = Mathf.Max(maxY, meshMaxPos.y);
            var maxCornerWidth = Mathf.Lerp(Mathf.Sqrt(meshMaxPos.x * meshMaxPos.x + meshMaxPos.z * meshMaxPos.z), Mathf.Abs(Mathf.Max(meshMaxPos.x, meshMaxPos.z)), meshData.MeshConfig.Roundness);
        
            maxWidth = Mathf.Max(maxWidth, Mathf.Max(minCornerWidth, maxCornerWidth));
        }

        // The box is symmetric around the Y axis in X and Z and uses the widest width, so its
        // center sits at x = z = 0, halfway between minY and maxY.
        _bounds = new Bounds();

        _bounds.min = new Vector3(-maxWidth, minY, -maxWidth);
        _bounds.max = new Vector3(maxWidth, maxY, maxWidth);
        
        float FOV_radians = Mathf.Deg2Rad * _camera.fieldOfView;
        
        float pixelH = _camera.pixelHeight;
        float safeAreaH = pixelH - _contexts.app.safeArea.Top - _contexts.app.safeArea.Bottom;
        // This scales the vertical fit up by the share of the screen lost to safe-area insets. For
        // example, 2000 pixels with 100 at the top and 100 at the bottom gives 2000 / 1800 ≈ 1.11.
        float verticalScalingFactor = pixelH / safeAreaH;
        
        const float target_aspect_ratio = 0.5625f; // Max BG Aspect Ratio
        // Screens wider than 0.5625 are treated as 0.5625 when the horizontal distance is
        // computed.
        float aspect = Mathf.Min(_camera.aspect, target_aspect_ratio);


        float distanceV = _bounds.size.y * 0.55f / Mathf.Tan(FOV_radians / 2) * verticalScalingFactor;
        float distanceH = (_bounds.size.x * _zoom) / Mathf.Tan(FOV_radians / 2 * aspect);

        // Using the larger distance makes both the height and the width fit. Half the maximum
        // width is then added on top.
        float distance = Mathf.Max(distanceV, distanceH) + maxWidth / 2f;

        _shakeTween?.Kill();
        // The shake is stopped first so it cannot overwrite the new position. The position is also
        // kept in _position so Shake can return to it. The camera is pulled back along negative Z
        // by the distance plus the configured offset, then lowered 5 units.
        transform.position = _position = _bounds.center.WithZ(-distance - _contexts.config.view.CameraOffset) + new Vector3(0f, -5f, 0f);
    }

    public void Shake(float duration = 0.3f, float strength = 0.05f)
    {
        // The camera is reset to the stored position before a new shake starts, so overlapping
        // shakes do not drift; the completion handler resets it again.
        _shakeTween?.Kill();
        transform.position = _position;
        _shakeTween = transform.DOShakePosition(duration, strength, 10).OnComplete(() =>
        {
            transform.position = _position;
        });
    }
}
