/*
 * Fits an orthographic camera to the safe area at a target aspect ratio. The size and position
 * captured in Start serve as the baseline for every update.
 */
using UnityEngine;

[ExecuteInEditMode()]
[RequireComponent(typeof(Camera))]
public class SafeAreaCamera : AbstractSafeArea {
    [SerializeField] float _targetAspectRatio = 9f / 16f;

    Camera _camera;
    float _orthoSize;
    Vector3 _position;

    protected override void Start() {
        _camera = GetComponent<Camera>();
        _orthoSize = _camera.orthographicSize;
        _position = transform.position;
        base.Start();
    }

    public override void OnAnySafeArea(AppEntity entity, int top, int bottom, int left, int right) {
        var safeArea = CalculateSafeAreaRect(top, bottom, left, right);

        // For a 1080x1800 safe area the ratio is 0.6, above 0.5625, so targetWidth is 1800. On a
        // 1920-pixel screen the size becomes 1.067 times the baseline.
        var targetWidth = (safeArea.width / safeArea.height > _targetAspectRatio) ? safeArea.height : safeArea.width / _targetAspectRatio;
        _camera.orthographicSize = Screen.height / targetWidth * _orthoSize;

        var topBotRange = top - bottom;
        // Orthographic size is half the view height, so this factor gives half a world unit per
        // pixel. The offset therefore equals half of top minus bottom, the distance the safe
        // area's centre moves.
        var scale = _camera.orthographicSize / Screen.height;
        transform.position = _position + new Vector3(0, topBotRange * scale, 0);
    }
}
