/*
 * Tests the campaign selection panel against a freshly built menu scene in each test. It covers
 * showing and hiding the panel, Start's interactable state per page, and which panel Start opens.
 */
using MainMenu;
using Xunit;

public class CampaignSelectionPanelRootTests
{
    [Fact]
    public void ShowOpensPanelWithMarketAndTopPanelAndHideClosesIt()
    {
        // Each build creates a new view, whose Awake replaces MainMenuView.instance.
        CampaignSelectionPanelRoot panel = Program.BuildMenuScene();
        MainMenuView view = MainMenuView.instance;

        panel.Show();
        Assert.True(panel.gameObject.activeSelf && view.marketButton.activeSelf && view.topPanel.activeSelf);

        panel.Hide();
        Assert.False(panel.gameObject.activeSelf || view.topPanel.activeSelf);
    }

    [Fact]
    public void PageChangeSetsStartByAvailabilityAndIgnoresPagesBeyondCampaigns()
    {
        CampaignSelectionPanelRoot panel = Program.BuildMenuScene();

        // Page 1 is the unavailable second campaign; page 2 lies beyond both campaigns and is
        // expected to leave Start as page 0 set it.
        panel.OnCurrentPageChange(1);
        Assert.False(panel.container.startButton.interactable);
        panel.OnCurrentPageChange(0);
        Assert.True(panel.container.startButton.interactable);
        panel.OnCurrentPageChange(2);
        Assert.True(panel.container.startButton.interactable);
    }

    [Fact]
    public void StartOpensLevelSelectionOnFirstPageAndComingSoonOnLater()
    {
        CampaignSelectionPanelRoot panel = Program.BuildMenuScene();
        MainMenuView view = MainMenuView.instance;
        panel.Show();
        panel.OnStartPressed();
        Assert.Equal(1, ((MainMenuPresenter)view.presenter).selectedCampaign);
        Assert.True(view.levelSelectionPanel.activeSelf);
        Assert.False(panel.gameObject.activeSelf || view.comingSoonPanel.activeSelf);

        // Rebuilds the scene so that the panels opened above do not carry over.
        panel = Program.BuildMenuScene();
        view = MainMenuView.instance;
        panel.Show();
        // Only the snap moves here and the page handler is not called, so Start reads the snap's
        // current page.
        panel.GetComponentInChildren<HorizontalScrollSnap>().GoToScreen(1);
        panel.OnStartPressed();
        Assert.True(view.comingSoonPanel.activeSelf);
        Assert.False(view.levelSelectionPanel.activeSelf);
    }
}
