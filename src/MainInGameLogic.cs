/// <summary>
/// The in-game logic: what a mission's achievements ask the player to do.
/// </summary>
public class MainInGameLogic
{
    public enum WhatToDoAchievement
    {
        CompleteLevel,
        CompleteLevelLessThanTime,
        CompleteLevelLessThan20Left,
        CompleteLevelMoreThan80Left,
        DoKills,
        DoHeadshots,
        KillWithGun,
        KillFromHide,
        ExplodeEnemy,
        PaintGraffity
    }
}
