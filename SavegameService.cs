/*
 * Lazily created singleton that stores the highest level reached and the tutorial-complete flag in
 * PlayerPrefs, reading them fresh on each access.
 */
using UnityEngine;

public class SavegameService
{
    private const string _highestLevelKey = "HighestLevel";
    private const string _tutorialKey = "TutorialComplete";

    private static SavegameService _instance;
    public static SavegameService Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SavegameService();
            }
            return _instance;
        }
    }

    public int HighestLevel
    {
        get
        {
            // A key that was never saved reads as level 0.
            return PlayerPrefs.GetInt(_highestLevelKey, 0);
        }
        set
        {
            PlayerPrefs.SetInt(_highestLevelKey, value);
        }
    }

    public bool TutorialComplete
    {
        get
        {
            // The flag is stored as 1 or 0, and a missing key reads as false.
            return PlayerPrefs.GetInt(_tutorialKey, 0) != 0;
        }
        set
        {
            PlayerPrefs.SetInt(_tutorialKey, value ? 1 : 0);
        }
    }
}
