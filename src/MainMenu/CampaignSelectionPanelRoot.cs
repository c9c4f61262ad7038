/*
 * A main menu panel for choosing a campaign by paging through a horizontal scroll snap. Show turns
 * on the market button and top panel, then fetches the presenter from the view singleton, so Show
 * must run before OnStartPressed can use it. Page changes set the start button's interactivity
 * from the matching child's availability flag. Start opens level selection for the first page and
 * a coming-soon screen for later pages.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MainMenu
{
    public class CampaignSelectionPanelRoot : AbstractMainMenuPanelRoot
    {
        protected IMainMenuPresenter presenter;

        protected HorizontalScrollSnap horizontalScrollSnap
        {
            get
            {
                // The lookup runs on first use and is cached; Unity's null check also triggers a
                // new lookup if the cached component was destroyed.
                if (_cachedHorizontalScrollSnap == null)
                {
                    _cachedHorizontalScrollSnap = GetComponentInChildren<HorizontalScrollSnap>();
                }
                return _cachedHorizontalScrollSnap;
            }
        }

        private HorizontalScrollSnap _cachedHorizontalScrollSnap;

        public Container container;

        [System.Serializable]
        public class Container : AbstractComponentContainer
        {
            public Button startButton;
            public Transform rootElementTransform;
        }

        public override void Show()
        {
            base.Show();
            MainMenuView.instance.toggleMarketButton(true);
            MainMenuView.instance.ShowTopPanel(true);
            Init();
        }

        public override void Hide()
        {
            base.Hide();
            gameObject.SetActive(false);
            MainMenuView.instance.ShowTopPanel(false);
        }

        protected virtual void Init()
        {
            presenter = GetPresenter();
        }

        private IMainMenuPresenter GetPresenter()
        {
            return MainMenuView.instance.presenter;
        }

        public void OnCurrentPageChange(int _index)
        {
            // An index at or past the child count leaves the button's state unchanged.
            if (container.rootElementTransform.childCount <= _index)
            {
                return;
            }
            container.startButton.interactable = container.rootElementTransform.GetChild(_index).
                GetComponent<CampaignElement>().campaignAvailable;
        }

        protected int GetCurrentIndex()
        {
            // Converts the zero-based screen to a one-based index, so screen 0 gives 1.
            return horizontalScrollSnap.CurrentScreen() + 1;
        }

        public void OnStartPressed()
        {
            // currently support only 1 campaign :)
            if (GetCurrentIndex() > 1)
            {
                presenter.OpenComingSoon();
                Debug.Log("GetCurrentIndex() > 1", false, null);
            }
            else
            {
                // Passes the one-based index, which is 1 on the first page.
                presenter.ShowLevelSelectionPanel(GetCurrentIndex());
            }
        }
    }
}
