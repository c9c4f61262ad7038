namespace MainMenu
{
    /// <summary>
    /// Opens the main menu's panels that the panels ask for.
    /// </summary>
    public class MainMenuPresenter : IMainMenuPresenter
    {
        /// <summary>
        /// The chosen campaign, 1-based, for the level selection panel.
        /// </summary>
        public int selectedCampaign;

        private MainMenuView view;

        public MainMenuPresenter(MainMenuView _view)
        {
            view = _view;
        }

        /// <summary>
        /// Keeps the chosen campaign, hides the campaign selection panel and shows the level selection panel.
        /// </summary>
        public void ShowLevelSelectionPanel(int _campaign)
        {
            selectedCampaign = _campaign;
            view.campaignSelectionPanel.Hide();
            view.levelSelectionPanel.SetActive(true);
        }

        /// <summary>
        /// Shows the "coming soon" panel.
        /// </summary>
        public void OpenComingSoon()
        {
            view.comingSoonPanel.SetActive(true);
        }
    }
}
