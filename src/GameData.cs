using System.Collections.Generic;

/// <summary>
/// The player's game state: the levels with their objectives, and the current mission's targets and
/// completion bonus.
/// </summary>
public class GameData
{
    public Dictionary<string, Level> levels = new Dictionary<string, Level>();
    public List<PacketAchievementData> targetAchievements = new List<PacketAchievementData>();
    public int bonusLevelComplete;

    /// <summary>
    /// A level's objectives by achievement type, achieved or not.
    /// </summary>
    public class Level
    {
        public Dictionary<MainInGameLogic.WhatToDoAchievement, bool> objectives = new Dictionary<MainInGameLogic.WhatToDoAchievement, bool>();
    }

    /// <summary>
    /// One achievement: its type, target amount, the objective's text key and the two rewards it grants.
    /// </summary>
    public class PacketAchievementData
    {
        public MainInGameLogic.WhatToDoAchievement achievementType;
        public float targetAmount;
        public string descriptionKey;
        public int firstReward;
        public int secondReward;

        public PacketAchievementData(MainInGameLogic.WhatToDoAchievement _achievementType, float _targetAmount, string _descriptionKey, int _firstReward, int _secondReward)
        {
            achievementType = _achievementType;
            targetAmount = _targetAmount;
            descriptionKey = _descriptionKey;
            firstReward = _firstReward;
            secondReward = _secondReward;
        }
    }

    /// <summary>
    /// Drops the current mission's targets.
    /// </summary>
    public void ClearAchievements()
    {
        targetAchievements.Clear();
    }

    /// <summary>
    /// Adds a target to the current mission.
    /// </summary>
    public void AddTargetAchievement(PacketAchievementData _achievement)
    {
        targetAchievements.Add(_achievement);
    }
}
