/*
 * Tests the achievement generator and the Debug wrapper. The generator is checked for its default
 * objective state, for replacing a mission's targets and bonus per level, and for finding a
 * level's data entry. The Debug wrapper is checked for writing unmarked messages only in debug
 * builds. Console output is captured where a call's logging is asserted.
 */
using System;
using System.IO;
using Xunit;

// The tests read the console and share MainMenuView.instance, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AchievementsGeneratorTests
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter and restores the old writer in finally, even if the
    /// action throws.
    /// </summary>
    private static string ReadConsole(Action _action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            _action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void DefaultStateGivesListedLevelsUnachievedObjectivesAndStartsOver()
    {
        GameData data = new GameData();
        data.levels.Add("level_1001", new GameData.Level());
        data.levels.Add("level_unlisted", new GameData.Level());
        data.levels["level_unlisted"].objectives.Add(MainInGameLogic.WhatToDoAchievement.DoKills, true);

        AchievementsGenerator.SetupDefaultAchievementsState(data);
        // Marks an objective achieved so that the second setup call can be seen to reset it.
        data.levels["level_1001"].objectives[MainInGameLogic.WhatToDoAchievement.DoKills] = true;
        AchievementsGenerator.SetupDefaultAchievementsState(data);

        // The listed level is expected to get exactly these three objectives in this order, none
        // achieved, while the unlisted level's existing objective is dropped.
        Assert.Equal(new[] { MainInGameLogic.WhatToDoAchievement.CompleteLevel, MainInGameLogic.WhatToDoAchievement.DoKills, MainInGameLogic.WhatToDoAchievement.ExplodeEnemy },
            data.levels["level_1001"].objectives.Keys);
        Assert.DoesNotContain(true, data.levels["level_1001"].objectives.Values);
        Assert.Empty(data.levels["level_unlisted"].objectives);
    }

    [Fact]
    public void BeforeGameReplacesTargetsAndSetsBonus()
    {
        GameData data = new GameData();
        data.levels.Add("level_1001", new GameData.Level());
        // The first setup for level_1001 leaves targets behind, so the next call shows whether
        // they are replaced rather than appended.
        AchievementsGenerator.SetupAchievementsBeforeGameForCurrentGameLevel(data, "level_1001");

        string log = ReadConsole(() => AchievementsGenerator.SetupAchievementsBeforeGameForCurrentGameLevel(data, "level_1002"));

        Assert.Contains("level_1002", log);
        Assert.Equal(AchievementsGenerator.GetAchievementDataContainer("level_1002").achievements, data.targetAchievements);
        Assert.Equal(400, data.bonusLevelComplete);
        // Setting up level_1001 is expected to write nothing, unlike level_1002.
        Assert.Equal("", ReadConsole(() => AchievementsGenerator.SetupAchievementsBeforeGameForCurrentGameLevel(data, "level_1001")));

        ReadConsole(() => AchievementsGenerator.SetupAchievementsBeforeGameForCurrentGameLevel(data, "level_9999"));
        // A level with no entry is expected to leave no targets.
        Assert.Empty(data.targetAchievements);
    }

    [Fact]
    public void ContainerLookupFindsEntryOrNull()
    {
        AchievementsGenerator.AchievementGeneratorDataContainer entry = AchievementsGenerator.GetAchievementDataContainer("level_1005");

        // level_1005 is expected to be the fifth entry, index 4, of the container list.
        Assert.Same(AchievementsGenerator.achievementContainerList[4], entry);
        Assert.Equal(MainInGameLogic.WhatToDoAchievement.DoHeadshots, entry.achievements[1].achievementType);
        Assert.Null(AchievementsGenerator.GetAchievementDataContainer("level_9999"));
    }

    [Fact]
    public void DebugWritesUnmarkedMessagesOnlyInDebugBuilds()
    {
        // isDebugBuild is static and shared, so finally restores it before any other test reads
        // it.
        UnityEngine.Debug.isDebugBuild = false;
        try
        {
            Assert.Equal("", ReadConsole(() => Debug.Log("hidden", false, null)));
            Assert.Contains("shown", ReadConsole(() => Debug.LogError("shown", true)));
        }
        finally
        {
            UnityEngine.Debug.isDebugBuild = true;
        }
        Assert.Contains("shown", ReadConsole(() => Debug.Log("shown", false, null)));
    }
}
