/*
 * Turns pointer input into game actions. Drags rotate every geometry entity that has a Rotation by
 * accumulating turns on a hidden child transform. Clicks raycast the Game layer, give the next
 * piece a shoot target and spend one shot. Both paths are ignored while a geometry animation is
 * pending or the level is complete, and a tutorial stage of 0 swallows them. New geometry resets
 * the accumulated rotation.
 */
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;

public class InputController : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler, IAnyGeometryListener
{
    [SerializeField]
    private float _rotationSpeed = 1;

    private Contexts _contexts;
    
    private int _layerMask;
    private IGroup<GameEntity> _geometyEntities;
    private bool _dragging;
    /// <summary>
    /// Child helper transform whose local rotation holds the accumulated drag rotation that is
    /// copied to the entities.
    /// </summary>
    private Transform _inputTransform;
    
    private GameEntity _gameListener;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _layerMask = LayerMask.GetMask("Game");

        _geometyEntities = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Geometry, GameMatcher.Rotation));

        _inputTransform = new GameObject("InputRotation").transform;
        _inputTransform.SetParent(transform);
        _inputTransform.localPosition = Vector3.zero;
        _inputTransform.localRotation = Quaternion.identity;
        
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyGeometryListener(this);
    }

    private void OnDestroy()
    {
        _gameListener?.Destroy();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (_contexts.game.isPendingGeometryAnimation || _contexts.game.isLevelComplete)
        {
            return;
        }

        // Tutorial stage 0 ignores drags; any other stage is removed by the first drag, so later
        // drags skip this check.
        if (_contexts.game.hasTutorialStage)
        {
            if (_contexts.game.tutorialStage.Value == 0)
            {
                return;
            }
            
            _contexts.game.RemoveTutorialStage();
        }
        
        // Dividing by screen dpi makes the turn follow physical finger distance rather than pixel
        // count.
        var rotation = _rotationSpeed / Screen.dpi;
        
        _inputTransform.RotateAround(Vector3.down, eventData.delta.x * rotation);
        _inputTransform.RotateAround(Vector3.right, eventData.delta.y * rotation);
            
        foreach (var e in _geometyEntities)
        {
            // Every geometry gets the same absolute rotation, not an increment.
            e.ReplaceRotation(_inputTransform.localRotation.eulerAngles);
        }
    }
    
    public void OnPointerClick(PointerEventData eventData)
    {
        // _dragging stops a click from shooting during a drag. A shot also needs a next piece, no
        // pending target and at least one remaining shot.
        if (_dragging || _contexts.game.isLevelComplete || _contexts.game.hasShootTarget || !_contexts.game.isNextPiece || _contexts.game.isPendingGeometryAnimation || !_contexts.game.hasRemainingShots || _contexts.game.remainingShots.Value <= 0)
        {
            return;
        }
        
        if (_contexts.game.hasTutorialStage)
        {
            if (_contexts.game.tutorialStage.Value == 0)
            {
                return;
            }
            
            _contexts.game.RemoveTutorialStage();
        }

        if (Physics.Raycast(Camera.main.ScreenPointToRay(eventData.position), out var hit, Mathf.Infinity, _layerMask))
        {
            var geometryView = hit.collider.GetComponentInParent<GeometryView>();
            
            if (geometryView == null)
            {
                return;
            }
            
            var position = geometryView.GetPiecePositionFromRaycastHit(hit);
            

            _contexts.game.nextPieceEntity.AddShootTarget(position, geometryView);
            // The decrement re-triggers LevelFailedSystem, which waits while the next piece or a
            // hit is still present.
            _contexts.game.ReplaceRemainingShots(_contexts.game.remainingShots.Value - 1);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        _dragging = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        _dragging = false;
    }

    public void OnAnyCurrentLevel(GameEntity entity, int value)
    {
        
    }

    public void OnAnyGeometry(GameEntity entity, GeometryData value)
    {
        // Resetting here makes the first drag on new geometry continue from the same start
        // rotation that StartLevelSystem gives the entity.
        _inputTransform.localEulerAngles = value.MeshConfig.StartRotation;
    }
}
