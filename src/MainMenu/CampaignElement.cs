using UnityEngine;

namespace MainMenu
{
    /// <summary>
    /// One campaign's page in the campaign selection panel.
    /// </summary>
    public class CampaignElement : MonoBehaviour
    {
        public bool campaignAvailable;
    }
}
