/*
 * Shows the next piece at an offset from the camera and fades its color when its color index
 * changes. It flies the piece along a curved path to a shoot target, then creates a Hit and marks
 * its entity destroyed. It hides during geometry animations and during tutorial stage 0. Link
 * registers every listener on the linked piece entity, applies the current color without a fade,
 * and places the piece.
 */
using UnityEngine;
using DG.Tweening;

public class NextPieceView : UnityView, IColorIndexListener, IAnyGeometryListener, IAnyShootTargetListener, IAnyPendingGeometryAnimationListener
    , IAnyPendingGeometryAnimationRemovedListener, IAnyTutorialStageListener, IAnyTutorialStageRemovedListener
{
    [SerializeField]
    private Renderer _renderer;
    [SerializeField]
    private Vector3 _offset;

    private MaterialPropertyBlock _mpb;

    private void Awake()
    {
        // A property block gives this renderer its own colors without instancing its material.
        _mpb = new MaterialPropertyBlock();
    }

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        _linkedEntity.AddColorIndexListener(this);
        _linkedEntity.AddAnyGeometryListener(this);
        _linkedEntity.AddAnyShootTargetListener(this);
        _linkedEntity.AddAnyPendingGeometryAnimationListener(this);
        _linkedEntity.AddAnyPendingGeometryAnimationRemovedListener(this);
        _linkedEntity.AddAnyTutorialStageListener(this);
        _linkedEntity.AddAnyTutorialStageRemovedListener(this);

        if (_linkedEntity.hasColorIndex)
        {
            // The first color is set instantly; only later changes fade.
            SetColor(_linkedEntity.colorIndex.Value, false);
        }
        ResetPosition();
    }

    private void ResetPosition()
    {
        // The position is in world space relative to the camera, so it is reset whenever the
        // geometry changes.
        transform.position = _contexts.app.mainCamera.Value.transform.position + _offset;
    }

    public void OnColorIndex(GameEntity entity, int value)
    {

        SetColor(value, true);
    }

    private void SetColor(int colorIndex, bool animated)
    {

        var to = PieceService.IndexToColor(colorIndex);
        var toEmission = PieceService.IndexToEmissionColor(colorIndex);
        if (animated)
        {
            // The fade starts from the colors last written to the block, not from theme values.
            var from = _mpb.GetColor("_Color");
            var fromEmission = _mpb.GetColor("_EmissionColor");
            // Drives t from 0 to 1 over 0.3 s; each step lerps both the base and emission colors
            // and reapplies the block.
            DOVirtual.Float(0f, 1f, 0.3f, (t) =>
            {
                _mpb.SetColor("_Color", Color.Lerp(from, to, t));
                _mpb.SetColor("_EmissionColor", Color.Lerp(fromEmission, toEmission, t));
                _renderer.SetPropertyBlock(_mpb);
            });
        }
        else
        {
            _mpb.SetColor("_Color", to);
            _mpb.SetColor("_EmissionColor", toEmission);
            _renderer.SetPropertyBlock(_mpb);
        }
    }

    public void OnAnyGeometry(GameEntity entity, GeometryData value)
    {
        ResetPosition();
    }

    public void OnAnyShootTarget(GameEntity entity, Vector3 position, IView view)
    {
        // SetParent keeps the world position, so start becomes the current spot in the target
        // view's local space, and the local path then moves with that view.
        transform.SetParent(view.gameObject.transform);
        var start = transform.localPosition;
        var end = position;
        // The lift equals the straight-line distance along world up, turned into the view's local
        // frame; for example, a 4-unit shot with ShootHeight 0.5 peaks 2 units above the midpoint.
        var up = Quaternion.Inverse(view.gameObject.transform.rotation) * new Vector3(0, (end - start).magnitude, 0);
        var p1 = Vector3.Lerp(start, end, 0.5f) + _contexts.config.view.ShootHeight * up;
        // The quarter and three-quarter points are raised by ShootMidPoints instead, so the
        // Catmull-Rom path curves through five points.
        var p2 = Vector3.Lerp(start, end, 0.25f) + _contexts.config.view.ShootMidPoints * up;
        var p3 = Vector3.Lerp(start, end, 0.75f) + _contexts.config.view.ShootMidPoints * up;
        // A linear ease keeps the speed even along the path; the Hit is created only on
        // completion.
        transform.DOLocalPath(new Vector3[] { start, p2, p1, p3, end }, _contexts.config.view.ShootDuration, PathType.CatmullRom).SetEase(Ease.Linear).OnComplete(() =>
        {
            _contexts.game.CreateEntity().AddHit(position, view);
            _linkedEntity.isDestroyed = true;
        });
    }

    private void UpdateVisible()
    {
        // The piece is visible only when no geometry animation is pending and the tutorial is
        // either absent or past stage 0.
        gameObject.SetActive(!_contexts.game.isPendingGeometryAnimation
            && (!_contexts.game.hasTutorialStage
                || _contexts.game.tutorialStage.Value != 0));
    }

    public void OnAnyPendingGeometryAnimation(GameEntity entity)
    {
        gameObject.SetActive(false);
    }

    public void OnAnyPendingGeometryAnimationRemoved(GameEntity entity)
    {
        UpdateVisible();
    }

    public void OnAnyTutorialStage(GameEntity entity, int value)
    {
        UpdateVisible();
    }

    public void OnAnyTutorialStageRemoved(GameEntity entity)
    {
        UpdateVisible();
    }
}
