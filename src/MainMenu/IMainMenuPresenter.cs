namespace MainMenu
{
    /// <summary>
    /// What the main menu's panels ask of the menu.
    /// </summary>
    public interface IMainMenuPresenter
    {
        void OpenComingSoon();
        void ShowLevelSelectionPanel(int _campaign);
    }
}
