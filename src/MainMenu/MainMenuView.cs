using UnityEngine;

namespace MainMenu
{
    /// <summary>
    /// The main menu's view: the objects set in the menu's scene, and the presenter that the panels ask.
    /// </summary>
    public class MainMenuView : MonoBehaviour
    {
        public static MainMenuView instance;
        public IMainMenuPresenter presenter;
        public GameObject marketButton;
        public GameObject topPanel;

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
