/*
 * Turns a mesh into a cloud of coloured pieces and runs their colouring, flood-fill recolouring
 * and animations for one linked game entity. When geometry arrives, each distinct vertex position
 * becomes a Piece with its own renderer instance. Each piece is linked to the pieces within a
 * configured distance and indexed by position and by colour. Colours come from a stage's index
 * lists or from random patch growth. A hit flood-fills the touched same-coloured region outward in
 * rings and publishes the remaining colours and the largest colour's share to the game state.
 * Layer changes and level completion wait for a running recolour wave before playing their own
 * tweens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public class GeometryView : UnityView, IGeometryListener, IRotationListener, IAnyHitListener, IAnyLevelCompleteListener, IAnyCurrentLevelLayerListener
{
    [SerializeField]
    private MeshFilter _meshFilter;
    [SerializeField]
    private MeshCollider _collider;
    [SerializeField]
    private MeshRenderer _renderer;
    [SerializeField]
    private Renderer _prefab;
    [SerializeField]
    private AnimationCurve _pieceRecolorWaveAnimationCurve;
    [SerializeField]
    private float _moveToCenterDuration = 1f;
    [SerializeField]
    private float _moveToCenterMaxDelay = 0.3f;
    [SerializeField]
    private float _amplitudeModifier = 1f;

    /// <summary>
    /// One entry per distinct vertex position. Fallback colouring shuffles this list, so list order
    /// does not follow vertex order; Piece.Index keeps the mesh vertex index.
    /// </summary>
    private List<Piece> _pieces = new List<Piece>();
    /// <summary>
    /// Keyed by the exact local vertex position, so the indexer lookups in Paint and OnAnyHit throw
    /// KeyNotFoundException unless the position equals a stored vertex exactly.
    /// </summary>
    private Dictionary<Vector3, Piece> _piecesByPosition = new Dictionary<Vector3, Piece>();
    /// <summary>
    /// Colour index to the pieces currently holding it. UpdateProgress publishes this key set as
    /// the remaining colours, so sets emptied by ChangeColor must be pruned first.
    /// </summary>
    private Dictionary<int, HashSet<Piece>> _piecesByColor = new Dictionary<int, HashSet<Piece>>();

    /// <summary>
    /// Cached mesh arrays; _triangles holds three vertex indices per triangle, which maps a raycast
    /// triangleIndex back to its corner positions.
    /// </summary>
    private Vector3[] _vertices;
    private int[] _triangles;

    /// <summary>
    /// Intro tween; its completion clears isPendingGeometryAnimation.
    /// </summary>
    private Sequence _showSequence;

    [SerializeField]
    private GeometryCompleteAnimationParams _layerCompleteAnimationParams;
    [SerializeField]
    private GeometryCompleteAnimationParams _levelCompleteAnimationParams;

    /// <summary>
    /// The current hit wave. Later hits kill it, and the layer and level handlers check whether it
    /// is still playing.
    /// </summary>
    private Sequence _recolorSequence;

    [SerializeField]
    private AnimationCurve _moveToCenterCurve;
    [SerializeField]
    private AnimationCurve _layerFinishedRecolorCurve;

    /// <summary>
    /// Subscribes this view to geometry, hit, rotation, layer and level-complete events of the
    /// linked entity.
    /// </summary>
    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        _linkedEntity.AddGeometryListener(this);
        _linkedEntity.AddAnyHitListener(this);
        _linkedEntity.AddRotationListener(this);
        _linkedEntity.AddAnyCurrentLevelLayerListener(this);
        _linkedEntity.AddAnyLevelCompleteListener(this);
    }

    /// <summary>
    /// Rebuilds every piece from the new mesh, recolours it and plays the intro.
    /// </summary>
    public void OnGeometry(GameEntity entity, GeometryData value)
    {
        // Collider and filter get the same mesh, so raycast triangle indices on the collider line
        // up with _triangles.
        _collider.sharedMesh = _meshFilter.mesh = value.MeshConfig.Mesh;
        // Old piece renderers are destroyed and all three indexes are cleared before rebuilding,
        // so no stale piece survives a geometry change.
        foreach (var piece in _pieces)
        {
            Destroy(piece.View.gameObject);
        }
        _piecesByPosition.Clear();
        _piecesByColor.Clear();
        _pieces.Clear();

        _vertices = value.MeshConfig.Mesh.vertices;
        var normals = value.MeshConfig.Mesh.normals;
        _triangles = value.MeshConfig.Mesh.triangles;
        var vertexPieces = new List<Piece>(_vertices.Length);
        var addedPositions = new HashSet<Vector3>();
        // Vertices sharing a position collapse into one piece, and the first occurrence's index
        // and normal win; for example, a cube stored as 24 vertices on 8 corners yields 8 pieces.
        for (int i = 0; i < _vertices.Length; i++)
        {
            var vertex = _vertices[i];
            if (!addedPositions.Contains(vertex))
            {
                addedPositions.Add(vertex);
                vertexPieces.Add(new Piece()
                {
                    Index = i,
                    Position = vertex,
                    Normal = normals[i]
                });
            }
        }
        // Squared threshold so the check below needs no square root; NeighbourDistance 0.5 gives
        // 0.25.
        float distance = value.MeshConfig.NeighbourDistance * value.MeshConfig.NeighbourDistance;
        for (int i = 0; i < vertexPieces.Count; i++)
        {
            var p1 = vertexPieces[i];
            // Each unordered pair is tested once, and links are added in both directions, so
            // neighbour lists are symmetric; the cost is quadratic in the piece count.
            for (int j = i; j < vertexPieces.Count; j++)
            {
                var p2 = vertexPieces[j];
                if ((p2.Position - p1.Position).sqrMagnitude <= distance)
                {
                    p1.Neighbours.Add(p2);
                    p2.Neighbours.Add(p1);
                }
            }
            // One renderer instance per piece, parented to this transform and placed at the
            // piece's local position.
            var renderer = Instantiate(_prefab, transform);
            renderer.transform.localPosition = p1.Position;

            p1.View = renderer;

            _piecesByPosition.Add(p1.Position, p1);
            _pieces.Add(p1);
        }

        // Colouring needs the finished piece list, and Show uses the geometry component for the
        // start rotation.
        ApplyColor(value);
        Show();
    }

    /// <summary>
    /// Spins and grows the geometry from zero scale while holding isPendingGeometryAnimation until
    /// the whole sequence ends. Whole turns of GeometryShowRotation are moved from the start angle
    /// to the target. For y = 750, whole turns are 2, the start is 30 and the target is
    /// StartRotation.y + 720, so FastBeyond360 spins two extra full turns.
    /// </summary>
    private void Show()
    {
        _contexts.game.isPendingGeometryAnimation = true;
        _showSequence = DOTween.Sequence();
        var viewConfig = _contexts.config.view;

        var rotation = _linkedEntity.geometry.Value.MeshConfig.StartRotation;
        // The int cast truncates toward zero, so negative angles split the same way; for example,
        // -400 gives -1 turn with a start of -40.
        var complete = new Vector3((int)viewConfig.GeometryShowRotation.x / 360, (int)viewConfig.GeometryShowRotation.y / 360, (int)viewConfig.GeometryShowRotation.z / 360);
        transform.localRotation = Quaternion.Euler(new Vector3(viewConfig.GeometryShowRotation.x - complete.x * 360f, viewConfig.GeometryShowRotation.y - complete.y * 360f, viewConfig.GeometryShowRotation.z - complete.z * 360f));
        transform.localScale = Vector3.zero;

        var targetRotation = new Vector3(rotation.x + complete.x * 360f, rotation.y + complete.y * 360f, rotation.z + complete.z * 360f);
        _showSequence.Append(transform.DOLocalRotate(targetRotation, viewConfig.GeometryShowRotationDuration, RotateMode.FastBeyond360).SetEase(viewConfig.GeometryShowRotationEase));
        _showSequence.Join(transform.DOScale(Vector3.one, viewConfig.GeometryShowScaleDuration).SetEase(viewConfig.GeometryShowScaleEase))
            .OnComplete(() =>
            {
                _contexts.game.isPendingGeometryAnimation = false;
            });
    }

    /// <summary>
    /// Fills every piece with the first remaining colour, then overrides it from the current stage
    /// or random patches, and regroups the colour sets from scratch. ChangeLayer passes false
    /// because LayerFinishedAnimation writes the renderer colours itself during its tween.
    /// </summary>
    private void ApplyColor(GeometryData data, bool refreshColors = true)
    {
        _piecesByColor.Clear();

        // Requires at least one remaining colour; an empty array throws here.
        int initialColor = _contexts.gameState.remainingColors.Value[0];
        foreach (var piece in _pieces)
        {
            piece.Color = initialColor;
        }

        // Layers are 1-based, so layer 1 uses stage 0. A missing, out-of-range or null stage falls
        // back to random patches.
        var stageIndex = _contexts.game.currentLevelLayer.Value - 1;

        if (stageIndex >= 0 && stageIndex < data.Stages.Length && data.Stages[stageIndex] != null)
        {
            ApplyStageConfigColors(data.Stages[stageIndex]);
        }
        else
        {
            ApplyFallbackColors(data);
        }

        // Rebuilt by grouping, so no empty set exists right after colouring.
        _piecesByColor = _pieces.GroupBy(p => p.Color).ToDictionary(g => g.Key, g => new HashSet<Piece>(g));
        if (refreshColors)
        {
            RefreshPieceColors();
        }
        UpdateRemainingColors();
    }

    /// <summary>
    /// Pushes each colour's base and emission colour to all pieces of that colour, overwriting the
    /// values in the one reused block per key.
    /// </summary>
    [ContextMenu("RefreshPieceColors")]
    private void RefreshPieceColors()
    {
        var mpb = new MaterialPropertyBlock();

        foreach (var set in _piecesByColor)
        {
            mpb.SetColor("_Color", PieceService.IndexToColor(set.Key));
            mpb.SetColor("_EmissionColor", PieceService.IndexToEmissionColor(set.Key));
            foreach (var piece in set.Value)
            {
                piece.View.SetPropertyBlock(mpb);
            }
        }
    }

    /// <summary>
    /// Each Data entry is a list of vertex indices forming one group. Groups take remaining colours
    /// in turn: with 3 colours, group 4 gets remainingColors[4 % 3] = remainingColors[1].
    /// </summary>
    private void ApplyStageConfigColors(StageConfig stageConfig)
    {
        // Lookup by original vertex index. Indices of vertices merged into an earlier
        // same-position piece have no entry and are skipped by TryGetValue.
        var pieceDictionary = _pieces.ToDictionary(p => p.Index, p => p);
        for (int i = 0; i < stageConfig.Data.Length; i++)
        {
            var nestedArray = stageConfig.Data[i];
            var color = _contexts.gameState.remainingColors.Value[i % _contexts.gameState.remainingColors.Value.Length];
            for (int j = 0; j < nestedArray.Length; j++)
            {
                var index = stageConfig.Data[i][j];
                if (pieceDictionary.TryGetValue(index, out var piece))
                {
                    piece.Color = color;
                }
            }
        }
    }

    /// <summary>
    /// Grows random patches. Each patch starts at a piece, paints every piece within a random
    /// number of neighbour rings, then moves to the piece in the outermost non-empty ring farthest
    /// from the patch start. It repeats this stepLength times for each of `steps` steps. The
    /// visited set is shared within a patch, so later rounds only reach pieces that patch has not
    /// yet touched.
    /// </summary>
    private void ApplyFallbackColors(GeometryData data)
    {
        _pieces.Shuffle();
        var patchCount = RandomService.App.Int(data.MinPatches, data.MaxPatches + 1);

        var visitedPieces = new HashSet<Piece>();
        // On layer 1 of level 0, every patch starts from the piece with the smallest x instead of
        // a random one.
        var isFirstLevel = _contexts.game.currentLevel.Value == 0 && _contexts.game.currentLevelLayer.Value == 1;

        for (int i = 0; i < patchCount; i++)
        {
            visitedPieces.Clear();
            var steps = RandomService.App.Int(data.MinPatchSteps, data.MaxPatchSteps + 1);
            var piece = RandomService.App.Element(_pieces);
            if (isFirstLevel)
            {
                piece = _pieces.OrderBy(p => p.Position.x).First();
            }
            var startingPoint = piece.Position;
            // Skips remainingColors[0], the base fill. With colours [a, b, c], patches get b, c, b
            // and so on.
            var color = _contexts.gameState.remainingColors.Value[i % (_contexts.gameState.remainingColors.Value.Length - 1) + 1];

            for (int j = 0; j < steps; j++)
            {
                var radius = RandomService.App.Int(data.MinPatchRadius, data.MaxPatchRadius + 1);
                var stepLength = RandomService.App.Int(data.MinPatchStepLength, data.MaxPatchStepLength + 1);
                for (int o = 0; o < stepLength; o++)
                {
                    var roundGroups = GetNeighbourGroups(piece, radius, visitedPieces);
                    foreach (var group in roundGroups)
                    {
                        foreach (var p in group.Pieces)
                        {
                            p.Color = color;
                        }
                    }
                    // Never empty-handed: group 0 always holds the current piece, so Last always
                    // finds a match.
                    var furthestGroup = roundGroups.Last(g => g.Pieces.Count > 0);
                    // Distance is measured from the patch start rather than the current piece,
                    // which pushes the walk away from where the patch began.
                    var distance = 0f;
                    foreach (var p in furthestGroup.Pieces)
                    {
                        var d = (p.Position - startingPoint).sqrMagnitude;
                        if (d > distance)
                        {
                            distance = d;
                            piece = p;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps a hit on the collider to the local position of a piece, which is the key into
    /// _piecesByPosition. The hit point is moved into local space first because mesh vertices are
    /// local.
    /// </summary>
    public Vector3 GetPiecePositionFromRaycastHit(RaycastHit hitInfo)
    {
        var triangleIndex = hitInfo.triangleIndex;
        var localPoint = transform.InverseTransformPoint(hitInfo.point);
        var v1 = _vertices[_triangles[triangleIndex * 3]];
        var v2 = _vertices[_triangles[triangleIndex * 3 + 1]];
        var v3 = _vertices[_triangles[triangleIndex * 3 + 2]];
        return localPoint.GetClosestPoint(v1, v2, v3);
    }

    /// <summary>
    /// Recolours every piece within `radius` neighbour rings of the hit piece to the selected
    /// colour. It updates the colour sets and renderers but does not prune empty sets or publish
    /// progress.
    /// </summary>
    public void Paint(RaycastHit hitInfo, int radius)
    {
        var triangleIndex = hitInfo.triangleIndex;
        var localPoint = transform.InverseTransformPoint(hitInfo.point);
        var v1 = _vertices[_triangles[triangleIndex * 3]];
        var v2 = _vertices[_triangles[triangleIndex * 3 + 1]];
        var v3 = _vertices[_triangles[triangleIndex * 3 + 2]];

        var position = localPoint.GetClosestPoint(v1, v2, v3);
        // Throws if the resolved position is not a piece position.
        var startingPiece = _piecesByPosition[position];

        var colorIndex = _contexts.game.selectedColorIndex.Value;
        var mpb = new MaterialPropertyBlock();
        mpb.SetColor("_Color", PieceService.IndexToColor(colorIndex));
        mpb.SetColor("_EmissionColor", PieceService.IndexToEmissionColor(colorIndex));

        var pieces = new HashSet<Piece>();
        var roundGroups = GetNeighbourGroups(startingPiece, radius, pieces);

        foreach (var group in roundGroups)
        {
            foreach (var piece in group.Pieces)
            {
                ChangeColor(piece, colorIndex);
                piece.View.SetPropertyBlock(mpb);
            }
        }
    }

    /// <summary>
    /// Exports one array of vertex indices per non-empty colour, the layout ApplyStageConfigColors
    /// reads. Colour keys are not stored, so on reload groups get colours by their position in the
    /// array.
    /// </summary>
    public int[][] GetData()
    {
        var result = new List<int[]>(_piecesByColor.Count);
        foreach (var set in _piecesByColor)
        {
            if (set.Value.Count == 0)
            {
                continue;
            }
            result.Add(set.Value.Select(p => p.Index).ToArray());
        }
        return result.ToArray();
    }

    /// <summary>
    /// Moves a piece between colour sets and creates the target set on first use. It does nothing
    /// when the colour is unchanged, and it may leave the old set empty.
    /// </summary>
    private void ChangeColor(Piece piece, int color)
    {
        if (piece.Color == color)
        {
            return;
        }

        if (_piecesByColor.TryGetValue(piece.Color, out var colorSet))
        {
            colorSet.Remove(piece);
        }

        piece.Color = color;

        if (!_piecesByColor.TryGetValue(piece.Color, out colorSet))
        {
            _piecesByColor.Add(piece.Color, colorSet = new HashSet<Piece>());
        }

        colorSet.Add(piece);
    }

    /// <summary>
    /// Drops colours whose set has become empty.
    /// </summary>
    private void UpdateRemainingColors()
    {
        // Keys are copied to an array because removing entries while enumerating the live key
        // collection would throw.
        foreach (var key in _piecesByColor.Keys.ToArray())
        {
            if (_piecesByColor[key].Count == 0)
            {
                _piecesByColor.Remove(key);
            }
        }
    }

    /// <summary>
    /// Publishes the remaining colours, the largest colour's share of all pieces and that colour's
    /// index. For example, 30 of 120 pieces gives 0.25. On a tie, the set enumerated first keeps
    /// the lead.
    /// </summary>
    private void UpdateProgress()
    {
        var largestPatch = 0;
        var largestPatchColor = 0;
        foreach (var set in _piecesByColor)
        {
            if (set.Value.Count > largestPatch)
            {
                largestPatch = set.Value.Count;
                largestPatchColor = set.Key;
            }
        }
        _contexts.gameState.ReplaceRemainingColors(_piecesByColor.Keys.ToArray());
        _contexts.gameState.ReplaceGeometryProgress((float)largestPatch / _pieces.Count);
        _contexts.gameState.ReplaceLargestGeometryColor(largestPatchColor);
    }

    /// <summary>
    /// Breadth-first rings around a piece. Group k holds the pieces first reached after k neighbour
    /// steps. The result always has iterations + 1 groups, and the later groups may be empty.
    /// Pieces already in the caller's visited set are excluded, and the start piece is not added to
    /// that set.
    /// </summary>
    private List<PieceGroup> GetNeighbourGroups(Piece piece, int iterations, HashSet<Piece> visitedPieces)
    {
        var firstGroup = new PieceGroup(0);
        firstGroup.Pieces.Add(piece);
        var result = new List<PieceGroup>(iterations) { firstGroup };
        for (int i = 0; i < iterations; i++)
        {
            firstGroup = GetNeighbourGroup(firstGroup, visitedPieces);
            result.Add(firstGroup);
        }
        return result;
    }

    private PieceGroup GetNeighbourGroup(PieceGroup pieces, HashSet<Piece> visitedPieces)
    {
        var pieceGroup = new PieceGroup(pieces.Iteration + 1);
        foreach (var piece in pieces.Pieces)
        {
            foreach (var neighbour in piece.Neighbours)
            {
                if (!visitedPieces.Contains(neighbour))
                {
                    visitedPieces.Add(neighbour);
                    pieceGroup.Pieces.Add(neighbour);
                }
            }
        }
        return pieceGroup;
    }

    /// <summary>
    /// Flood fill through neighbours that share the start piece's current colour, one ring per
    /// group, stopping at the first empty ring. It must run before the region is recoloured,
    /// because the colour is read on entry.
    /// </summary>
    private List<PieceGroup> GetNeighbourGroupsByColor(Piece piece)
    {
        var visitedPieces = new HashSet<Piece>();
        var firstGroup = new PieceGroup(0);
        firstGroup.Pieces.Add(piece);
        var result = new List<PieceGroup> { firstGroup };
        // Group iterations number the rings 1, 2 and so on, which OnAnyHit uses to delay each
        // ring.
        while ((firstGroup = GetNeighbourGroupByColor(firstGroup, piece.Color, visitedPieces)).Pieces.Count > 0)
        {
            result.Add(firstGroup);
        }
        return result;
    }

    private PieceGroup GetNeighbourGroupByColor(PieceGroup pieces, int color, HashSet<Piece> visitedPieces)
    {
        var pieceGroup = new PieceGroup(pieces.Iteration + 1);
        foreach (var piece in pieces.Pieces)
        {
            foreach (var neighbour in piece.Neighbours)
            {
                if (neighbour.Color == color && !visitedPieces.Contains(neighbour))
                {
                    visitedPieces.Add(neighbour);
                    pieceGroup.Pieces.Add(neighbour);
                }
            }
        }
        return pieceGroup;
    }

    /// <summary>
    /// Handles hits on this view only. The connected same-coloured region takes the next piece's
    /// colour in the data at once, while visuals follow ring by ring. Ring k starts at k *
    /// PieceNeighbourDelay, so a delay of 0.05 starts ring 3 at 0.15 s. Each ring jumps along its
    /// normals and settles, and it takes the new colour on start and again on completion.
    /// </summary>
    public void OnAnyHit(GameEntity entity, Vector3 position, IView view)
    {
        if (view != this)
        {
            return;
        }

        _contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Light);
        var piece = _piecesByPosition[position];
        var colorIndex = _contexts.game.nextPieceEntity.colorIndex.Value;
        var roundGroups = GetNeighbourGroupsByColor(piece);
        // One block shared by all callbacks; each callback sets both colours before applying it.
        var mpb = new MaterialPropertyBlock();

        // Killing with completion finishes the previous wave, so its pieces reach their final
        // positions and colours and its completion callback runs before the flag is raised again.
        _recolorSequence?.Kill(true);
        _linkedEntity.isPendingColorAnimation = true;
        _recolorSequence = DOTween.Sequence();
        var viewConfig = _contexts.config.view;
        foreach (var group in roundGroups)
        {
            foreach (var item in group.Pieces)
            {
                ChangeColor(item, colorIndex);
            }
            var toColor = PieceService.IndexToColor(colorIndex);
            var toEmissionColor = PieceService.IndexToEmissionColor(colorIndex);
            // LerpUnclamped lets the curve overshoot, pushing pieces past the amplitude or below
            // their rest position.
            _recolorSequence.Insert(group.Iteration * viewConfig.PieceNeighbourDelay, DOVirtual.Float(0f, 1f, viewConfig.PieceJumpDuration, (t) =>
            {
                foreach (var item in group.Pieces)
                {
                    var from = item.Position;
                    var to = item.Position + item.Normal * viewConfig.PieceAmplitude;
                    item.View.transform.localPosition = Vector3.LerpUnclamped(from, to, t);
                }
            })
            .SetEase(viewConfig.PieceRecolorWaveAnimationCurve).OnComplete(() =>
            {
                foreach (var item in group.Pieces)
                {
                    item.View.transform.localPosition = item.Position;
                }

                foreach (var item in group.Pieces)
                {
                    mpb.SetColor("_Color", toColor);
                    mpb.SetColor("_EmissionColor", toEmissionColor);
                    item.View.SetPropertyBlock(mpb);
                }

            }).OnStart(() =>
            {
                foreach (var item in group.Pieces)
                {
                    mpb.SetColor("_Color", toColor);
                    mpb.SetColor("_EmissionColor", toEmissionColor);
                    item.View.SetPropertyBlock(mpb);
                }
            }));
        }
        // Runs when the last ring finishes. The layer and level handlers may replace this
        // callback.
        _recolorSequence.OnComplete(() =>
        {
            _linkedEntity.isPendingColorAnimation = false;
        });
        // Pruning first keeps emptied colours out of the published remaining colours.
        UpdateRemainingColors();
        UpdateProgress();

        // Consumes the game's hit component once it has been handled.
        if (_contexts.game.hasHit)
        {
            _contexts.game.RemoveHit();
        }
    }

    /// <summary>
    /// Applied as an absolute world rotation.
    /// </summary>
    public void OnRotation(GameEntity entity, Vector3 value)
    {
        transform.rotation = Quaternion.Euler(value);
    }

    /// <summary>
    /// Layer 1 is coloured when geometry arrives, so only later layers animate here, after any
    /// running wave finishes.
    /// </summary>
    public void OnAnyCurrentLevelLayer(GameEntity entity, int value)
    {
        if (value <= 1)
        {
            return;
        }
        _contexts.game.isPendingGeometryAnimation = true;

        if (_recolorSequence != null && _recolorSequence.IsPlaying())
        {
            // OnComplete replaces any earlier callback, so ChangeLayer resets
            // isPendingColorAnimation itself.
            _recolorSequence.OnComplete(() =>
            {
                ChangeLayer(value);
            });
        }
        else
        {
            ChangeLayer(value);
        }
    }

    /// <summary>
    /// Recolours the pieces for the new layer without touching renderers, then plays the
    /// collapse-and-recolour tween and a shrink. It clears the pending geometry flag and resets
    /// progress at the end.
    /// </summary>
    private void ChangeLayer(int layer)
    {
        _linkedEntity.isPendingColorAnimation = false;
        _contexts.game.isPendingGeometryAnimation = true;
        ApplyColor(_linkedEntity.geometry.Value, false);
        var seq = LayerFinishedAnimation();
        // Scale follows the layer fraction. With LastLayerScale 0.5 and layer 2 of 4, the scale is
        // Lerp(1, 0.5, 0.5) = 0.75.
        var targetScale = Mathf.Lerp(1, _contexts.config.view.LastLayerScale, (float)layer / _contexts.game.levelLayers.Value);
        seq.Append(transform.DOScale(Vector3.one * targetScale, 0.3f));
        seq.OnComplete(() =>
        {
            _contexts.game.isPendingGeometryAnimation = false;
            _contexts.gameState.ReplaceGeometryProgress(0f);
        });
    }

    /// <summary>
    /// One float tween over _moveToCenterDuration + _moveToCenterMaxDelay seconds drives every
    /// piece. Each piece has a random start delay and amplitude, moves between its home position
    /// and the centre, and blends from the previous largest colour to its own colour.
    /// </summary>
    [ContextMenu("LayerFinishedAnimation")]
    private Sequence LayerFinishedAnimation()
    {
        var randomDelay = new float[_pieces.Count];
        var randomAmplitude = new float[_pieces.Count];
        for (int i = 0; i < randomDelay.Length; i++)
        {
            randomDelay[i] = RandomService.View.Float(0, _moveToCenterMaxDelay);
            randomAmplitude[i] = RandomService.View.Float(0, _amplitudeModifier);
        }
        // Reads the largest colour last published by UpdateProgress.
        var previousColor = PieceService.IndexToColor(_contexts.gameState.largestGeometryColor.Value);

        var mpb = new MaterialPropertyBlock();

        var totalDuration = _moveToCenterDuration + _moveToCenterMaxDelay;

        return DOTween.Sequence()
            .Append(DOVirtual.Float(0f, totalDuration, totalDuration, time =>
          {
              for (int i = 0; i < _pieces.Count; i++)
              {
                  var piece = _pieces[i];
                  var delay = randomDelay[i];
                  // Local time per piece. With duration 1, delay 0.2 and time 0.7, t = 0.5. Before
                  // its delay, t is negative, and the curves are sampled there too.
                  var t = (time - delay) / _moveToCenterDuration;
                  var s = _moveToCenterCurve.Evaluate(t);
                  // Blends the curve value toward its square by the piece's random amplitude,
                  // varying how each piece travels.
                  s = Mathf.LerpUnclamped(s, s * s, randomAmplitude[i]);
                  piece.View.transform.localPosition = Vector3.LerpUnclamped(piece.Position, Vector3.zero, s);
                  var c = _layerFinishedRecolorCurve.Evaluate(t);
                  mpb.SetColor("_Color", Color.Lerp(previousColor, PieceService.IndexToColor(piece.Color), c));
                  piece.View.SetPropertyBlock(mpb);
              }
          }));
    }

    /// <summary>
    /// Waits for a running wave; passing CompleteLevel replaces the wave's callback, so
    /// CompleteLevel clears the colour flag itself.
    /// </summary>
    public void OnAnyLevelComplete(GameEntity entity)
    {
        if (_recolorSequence != null && _recolorSequence.IsPlaying())
        {
            _recolorSequence.OnComplete(CompleteLevel);
        }
        else
        {
            CompleteLevel();
        }
    }

    /// <summary>
    /// Plays the level-complete animation; when its sequence ends, the renderer spins forever at
    /// one turn every 8 seconds.
    /// </summary>
    private void CompleteLevel()
    {
        _linkedEntity.isPendingColorAnimation = false;
        GeometryCompleteAnimation(_pieces, _levelCompleteAnimationParams).OnComplete(() =>
        {
            // Relative rotation with incremental loops adds another 360 degrees on each loop.
            _renderer.transform.DOLocalRotate(new Vector3(0f, 360f, 0f), 8f, RotateMode.FastBeyond360)
            .SetRelative().SetLoops(-1, LoopType.Incremental).SetEase(Ease.Linear);
        });
    }

    /// <summary>
    /// Rotates by EndRotation relative to the current rotation while scaling to EndScale, then
    /// appends the bump scales. When the scale tween ends, a heavy haptic fires and a separate
    /// explosion tween, not part of the returned sequence, flies the pieces outward.
    /// </summary>
    private Sequence GeometryCompleteAnimation(List<Piece> pieces, GeometryCompleteAnimationParams animationParams)
    {
        var randomDirections = new Vector3[pieces.Count];
        for (int i = 0; i < randomDirections.Length; i++)
        {
            var range = animationParams.ExplosionRandomDirectionOffset;
            randomDirections[i] = new Vector3(RandomService.View.Float(-range, range), RandomService.View.Float(-range, range), RandomService.View.Float(-range, range));
        }

        // The explosion is attached to the scale tween's completion, not the rotation's.
        var sequence = DOTween.Sequence()
            .Append(transform.DOLocalRotate(animationParams.EndRotation, animationParams.RotationDuration, RotateMode.FastBeyond360)
            .SetRelative().SetEase(animationParams.RotationEase))
            .Join(transform.DOScale(animationParams.EndScale, animationParams.ScaleDuration).SetEase(animationParams.ScaleEase)
            .OnComplete(() =>
            {
                _contexts.app.CreateEntity().AddTapticImpactFeedback(ImpactFeedback.Heavy);

                DOVirtual.Float(0, 1f, animationParams.ExplosionDuration, t =>
                {
                    var normalOffsetFactor = (t * animationParams.ExplosionDistance);
                    var finalScale = Vector3.one * animationParams.ExplosionScaleCurve.Evaluate(t);
                    var inverseRotation = Quaternion.Inverse(transform.localRotation);
                    for (int i = 0; i < pieces.Count; i++)
                    {
                        var piece = pieces[i];
                        // Offset along the normal plus a random direction, growing linearly with
                        // t, plus a vertical term growing with t squared. The inverse rotation
                        // keeps that term on the parent's y axis whatever the geometry's current
                        // rotation; ExplosionFallDistance sets its size and sign.
                        var pos = (piece.Normal + randomDirections[i]) * normalOffsetFactor + inverseRotation * new Vector3(0f, animationParams.ExplosionFallDistance * t * t, 0f);
                        var pieceTransform = piece.View.transform;
                        pieceTransform.localPosition = piece.Position + pos;
                        pieceTransform.localScale = finalScale;
                    }
                }).SetEase(Ease.Linear)
                    .OnComplete(() =>
                    {
                        foreach (var piece in pieces)
                        {
                            Destroy(piece.View);
                        }
                    });
            }));
        // Bumps pair scales and durations by index, stopping at the shorter array.
        for (int i = 0; i < animationParams.BumpScales.Length && i < animationParams.BumpDurations.Length; i++)
        {
            sequence.Append(transform.DOScale(Vector3.one * animationParams.BumpScales[i], animationParams.BumpDurations[i]));
        }
        return sequence;
    }

    /// <summary>
    /// One ring of a breadth-first walk; Iteration is its distance in neighbour steps from the
    /// start piece.
    /// </summary>
    private class PieceGroup
    {
        public readonly int Iteration;
        public List<Piece> Pieces = new List<Piece>();

        public PieceGroup(int iteration)
        {
            Iteration = iteration;
        }
    }

    /// <summary>
    /// Inspector-tuned settings for the complete animation: rotation, scale, scale bumps and
    /// explosion.
    /// </summary>
    [Serializable]
    private struct GeometryCompleteAnimationParams
    {
        [Header("Rotation")]
        public Vector3 EndRotation;
        public float RotationDuration;
        public Ease RotationEase;

        [Header("Scale")]
        public Vector3 EndScale;
        public float ScaleDuration;
        public Ease ScaleEase;

        [Header("Scale Bumps")]
        public float[] BumpScales;
        public float[] BumpDurations;

        [Header("Explosion")]
        public float ExplosionDuration;
        public float ExplosionDistance;
        public float ExplosionFallDistance;
        public float ExplosionRandomDirectionOffset;
        public AnimationCurve ExplosionScaleCurve;
    }
}

/// <summary>
/// One point of the geometry. Index is the first mesh vertex index at Position, Normal is that
/// vertex's normal, Color is a colour index and Neighbours is filled symmetrically by OnGeometry.
/// </summary>
public class Piece
{
    public int Index;
    public Vector3 Position;
    public Vector3 Normal;
    public Renderer View;
    public int Color;
    public List<Piece> Neighbours = new List<Piece>();
}
