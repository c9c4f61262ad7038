/*
 * Holds a fixed table of achievement targets for eight missions, keyed by level name, and loads it
 * into a GameData instance. GetAchievementDataContainer is the single lookup into the table, and
 * both setup methods go through it. SetupDefaultAchievementsState rebuilds every level's
 * objectives map with each target marked false. SetupAchievementsBeforeGameForCurrentGameLevel
 * resets the run's achievements and adds the targets for one level.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;



/// <summary>
/// This class generates Achievements for all missions in the game
/// This or similar system oint is used to calculate how level is completed and what achievements are achieved.
/// it also defines what alrwards player is getting for the achievements
/// and what achievement defined for what
/// </summary>



public static class AchievementsGenerator
{
    /// <summary>
    /// Static table, one container per level from level_1001 to level_1008, each with three
    /// entries, the first always a CompleteLevel entry with 1f. The float, the text key and the two
    /// integers are passed to PacketAchievementData as they stand. A level missing from this table
    /// gets empty objectives and no targets from the methods below. Adding a second container with
    /// the same refLevelName has no effect, because lookups take only the first match in list
    /// order.
    /// </summary>
    public static List<AchievementGeneratorDataContainer> achievementContainerList = new List<AchievementGeneratorDataContainer>()
    {
        new AchievementGeneratorDataContainer(
            "level_1001", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "CompleteTheMission", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.DoKills, 4f, "Mission1_obj1", 200, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.ExplodeEnemy, 2f, "Mission1_obj2", 250, 10)
            }
          ),
        new AchievementGeneratorDataContainer(
            "level_1002", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "CompleteTheMission", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevelLessThanTime, 4f, "Mission2_obj1", 250, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.DoKills, 6f, "Mission2_obj2", 200, 10)
            }
         ),
       new AchievementGeneratorDataContainer(
            "level_1003", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "CompleteTheMission", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.KillWithGun, 4f, "Mission3_obj1", 250, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevelLessThanTime, 2f, "Mission3_obj2", 350, 10)
            }
         ),
      new AchievementGeneratorDataContainer(
            "level_1004", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "Mission4_obj1", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.KillFromHide, 6f, "Mission4_obj2", 250, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.ExplodeEnemy, 2f, "Mission4_obj3", 250, 10)
            }
         ),
    new AchievementGeneratorDataContainer(
            "level_1005", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "CompleteTheMission", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.DoHeadshots, 10f, "Mission5_obj1", 350, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.KillWithGun, 8f, "Mission5_obj2", 200, 10)
            }
         ),
    new AchievementGeneratorDataContainer(
            "level_1006", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "Mission6_obj1", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.PaintGraffity, 4f, "Mission6_obj2", 250, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.ExplodeEnemy, 4f, "Mission6_obj3", 250, 10)
            }
         ),

    new AchievementGeneratorDataContainer(
            "level_1007", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "Mission7_obj1", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevelLessThan20Left, 1f, "Mission7_obj2", 500, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.DoHeadshots, 8f, "Mission7_obj3", 350, 10)
            }
         ),
       new AchievementGeneratorDataContainer(
            "level_1008", 
            new List<GameData.PacketAchievementData>()
            {
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevel, 1f, "CompleteTheMission", 300, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.CompleteLevelMoreThan80Left, 1f, "Mission8_obj1", 700, 10),
                new GameData.PacketAchievementData( MainInGameLogic.WhatToDoAchievement.KillWithGun, 4f, "Mission8_obj2", 250, 10)
            }
         )
    };

    /// <summary>
    /// Pairs a level name with the ordered list of achievement entries defined for it.
    /// </summary>
    public class AchievementGeneratorDataContainer
    {
        public  string refLevelName;
        public List<GameData.PacketAchievementData> achievements;

        /// <summary>
        /// Stores the given list reference itself rather than a copy, so the table and any caller
        /// that reads achievements share one list.
        /// </summary>
        public AchievementGeneratorDataContainer( string _refLevelName, List<GameData.PacketAchievementData> _achievements)
        {
            refLevelName = _refLevelName;
            achievements = _achievements;
        }
    }

   
    public static AchievementGeneratorDataContainer GetAchievementDataContainer(string _refLevelName)
    {
        // Keeps every container whose name matches exactly (case-sensitive), in table order.
        AchievementGeneratorDataContainer[] _targetDataContainer = AchievementsGenerator.achievementContainerList.Where(x=>x.refLevelName == _refLevelName).ToArray();

        // No match leaves an empty array, and the caller gets null in that case.
        if (_targetDataContainer == null || _targetDataContainer.Length < 1)
        {
            return null;
        }
        else
        {
            // With duplicates, the earliest entry in achievementContainerList wins.
            return _targetDataContainer[0];
        }
    }


    /// <summary>
    /// Rebuilds the objectives of every level in data.levels. For example, level_1002 ends up with
    /// CompleteLevel, CompleteLevelLessThanTime and DoKills, each set to false.
    /// </summary>
    public static void  SetupDefaultAchievementsState(GameData data)
    {
        // Clearing first matters: without it, a second call would add the same keys again onto
        // objectives already filled by an earlier call.
        ClearLevelsObjectives(data);

        foreach ( string levelName in data.levels.Keys)
        {
            AchievementGeneratorDataContainer _target = AchievementsGenerator.GetAchievementDataContainer(levelName);
            // Levels with no table entry are left with the empty objectives from the clear above.
            if(_target != null)
            {
                foreach( GameData.PacketAchievementData achievement in _target.achievements)
                {
                    // Keyed by achievement type, so one level can hold one objective per type.
                    // Each shown level lists three distinct types.
                    data.levels[levelName].objectives.Add(achievement.achievementType, false);
                }
            }
        }

    }

    /// <summary>
    /// Empties the objectives of each level but keeps the levels themselves.
    /// </summary>
    private static void ClearLevelsObjectives(GameData data)
    {
        foreach(KeyValuePair<string, GameData.Level> pair in data.levels)
        {
            pair.Value.objectives.Clear();
        }
    }

    /// <summary>
    /// Prepares GameData for playing one level: clears the achievements, sets the completion bonus,
    /// then adds that level's targets in table order.
    /// </summary>
    public static void SetupAchievementsBeforeGameForCurrentGameLevel(GameData _data, string _refLevelName)
    {
        // A missing level only logs an error. Execution goes on, so achievements are still cleared
        // and the bonus is still set.
        if( !_data.levels.ContainsKey(_refLevelName))
        {
            Debug.LogError("Level Name " + _refLevelName + " is not present in setupachievements",true);
        }
        // Clears before adding, so targets from the previous level do not carry over into this
        // one.
        _data.ClearAchievements();

        // Fixed bonus value, the same for every level, set on each call.
        _data.bonusLevelComplete = 400;

        // A level with no entry in achievementContainerList gets no targets.
        AchievementGeneratorDataContainer _target = GetAchievementDataContainer(_refLevelName);
        List<GameData.PacketAchievementData> achievements = _target != null ? _target.achievements : new List<GameData.PacketAchievementData>();
        // For level_1005 this adds three targets in order: CompleteLevel, then DoHeadshots, then
        // KillWithGun.
        foreach( GameData.PacketAchievementData ach in achievements)
        {
            _data.AddTargetAchievement(ach);
        }
    }



    public static void getAchievements(GameData data)
    {
        
    }

    

}
