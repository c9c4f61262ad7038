using UnityEngine;

namespace MainMenu
{
    /// <summary>
    /// The main menu's view: the objects set in the menu's scene, and the presenter that the panels ask,
    /// created when the engine wakes the view.
    /// </summary>
    public class MainMenuView : MonoBehaviour
    {
        public static MainMenuView instance;
        public IMainMenuPresenter presenter;
        public GameObject marketButton;
        public GameObject topPanel;
        public CampaignSelectionPanelRoot campaignSelectionPanel;
        public GameObject levelSelectionPanel;
        public GameObject comingSoonPanel;

        private void Awake()
        {
            instance = this;
            presenter = new MainMenuPresenter(this);
        }

        /// <summary>
        /// Shows or hides the market button.
        /// </summary>
        public void toggleMarketButton(bool _show)
        {
            marketButton.SetActive(_show);
        }

        /// <summary>
        /// Shows or hides the top panel.
        /// </summary>
        public void ShowTopPanel(bool _show)
        {
            topPanel.SetActive(_show);
        }
    }
}
