/*
 * Runs the main menu and the achievement setup from the command line. It builds the menu scene by
 * hand, shows the campaign selection panel, moves its scroll snap to the given page and presses
 * Start, then reports which panel opened. It then fills game data with eight levels and prints the
 * objectives, targets and completion bonus set up for the named level. BuildMenuScene must run
 * before MainMenuView.instance is read, because the view's Awake sets that static when the
 * component is added.
 */
using System;
using System.Collections.Generic;
using MainMenu;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the main menu's scene, opens the campaign panel, turns its snap to a
/// page and presses Start; then runs the two achievement setups for a level.
/// Usage: dotnet run --project example -- &lt;page&gt; &lt;level name&gt;
/// </summary>
public static class Program
{
    public static void Main(string[] _args)
    {
        // The page is 0-based, so "1" selects the second campaign; int.Parse throws on non-numeric
        // text, and a missing argument throws an index error.
        int page = int.Parse(_args[0]);
        string levelName = _args[1];

        CampaignSelectionPanelRoot panel = BuildMenuScene();
        MainMenuView view = MainMenuView.instance;
        panel.Show();
        // GoToScreen only stores the page and raises no event, so the next line calls the panel's
        // page handler directly to update Start.
        panel.GetComponentInChildren<HorizontalScrollSnap>().GoToScreen(page);
        panel.OnCurrentPageChange(page);
        Console.WriteLine("Start interactable: " + panel.container.startButton.interactable);
        panel.OnStartPressed();
        // Both panels are checked on their own, since Start may open either one.
        if (view.levelSelectionPanel.activeSelf)
        {
            // The cast holds because the view's Awake creates a MainMenuPresenter.
            Console.WriteLine("Open: level selection, campaign " + ((MainMenuPresenter)view.presenter).selectedCampaign);
        }
        if (view.comingSoonPanel.activeSelf)
        {
            Console.WriteLine("Open: coming soon");
        }

        GameData data = new GameData();
        // Produces the keys "level_1001" to "level_1008"; for example, i = 3 gives "level_1003".
        for (int i = 1; i <= 8; i++)
        {
            data.levels.Add("level_100" + i, new GameData.Level());
        }
        AchievementsGenerator.SetupDefaultAchievementsState(data);
        // The default state must come first; a level name outside these keys makes
        // data.levels[levelName] in the loop below throw KeyNotFoundException.
        AchievementsGenerator.SetupAchievementsBeforeGameForCurrentGameLevel(data, levelName);
        foreach (KeyValuePair<MainInGameLogic.WhatToDoAchievement, bool> objective in data.levels[levelName].objectives)
        {
            Console.WriteLine("Objective " + objective.Key + ": " + (objective.Value ? "achieved" : "not achieved"));
        }
        foreach (GameData.PacketAchievementData target in data.targetAchievements)
        {
            Console.WriteLine("Target " + target.achievementType + " x" + target.targetAmount + " (" + target.descriptionKey + "), rewards " + target.firstReward + " and " + target.secondReward);
        }
        Console.WriteLine("Completion bonus: " + data.bonusLevelComplete);
    }

    /// <summary>
    /// Builds the menu scene's objects and sets their fields as the scene file does; adding the view wakes it.
    /// </summary>
    public static CampaignSelectionPanelRoot BuildMenuScene()
    {
        // The panel starts inactive, so Show visibly opens it.
        CampaignSelectionPanelRoot panel = NewInactive("CampaignSelectionPanel").AddComponent<CampaignSelectionPanelRoot>();
        panel.container = new CampaignSelectionPanelRoot.Container();
        panel.container.startButton = new GameObject("StartButton").AddComponent<Button>();
        GameObject snap = new GameObject("ScrollSnap");
        // The hierarchy is panel, then ScrollSnap, then Content, then each campaign, so the
        // panel's GetComponentInChildren reaches the snap depth first.
        snap.transform.SetParent(panel.transform);
        snap.AddComponent<HorizontalScrollSnap>();
        panel.container.rootElementTransform = new GameObject("Content").transform;
        panel.container.rootElementTransform.SetParent(snap.transform);
        for (int i = 0; i < 2; i++)
        {
            GameObject element = new GameObject("Campaign" + (i + 1));
            element.transform.SetParent(panel.container.rootElementTransform);
            // Only the first campaign is available, so page 0 enables Start and page 1 does not.
            element.AddComponent<CampaignElement>().campaignAvailable = i == 0;
        }

        // Adding the view runs Awake, which sets instance and the presenter before the fields
        // below are assigned, so Awake must not read them.
        MainMenuView view = new GameObject("MainMenuView").AddComponent<MainMenuView>();
        view.marketButton = NewInactive("MarketButton");
        view.topPanel = NewInactive("TopPanel");
        view.campaignSelectionPanel = panel;
        view.levelSelectionPanel = NewInactive("LevelSelectionPanel");
        view.comingSoonPanel = NewInactive("ComingSoonPanel");
        return panel;
    }

    private static GameObject NewInactive(string _name)
    {
        GameObject gameObject = new GameObject(_name);
        gameObject.SetActive(false);
        return gameObject;
    }
}
