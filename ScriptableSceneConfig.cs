using UnityEngine;

/// <summary>
/// Start and end indices come straight from the inspector; nothing checks that StartIndex is at
/// most EndIndex.
/// </summary>
[CreateAssetMenu(menuName = "GameKit/Configs/SceneConfig")]
public class ScriptableSceneConfig : ScriptableObject, ISceneConfig
{
    [SerializeField] int _startIndex;
    [SerializeField] int _endIndex;

    public int StartIndex => _startIndex;
    public int EndIndex => _endIndex;
}
