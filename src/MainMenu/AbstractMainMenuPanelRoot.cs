using UnityEngine;

namespace MainMenu
{
    /// <summary>
    /// Base of the main menu's panels: showing a panel activates its object, hiding it deactivates it.
    /// </summary>
    public abstract class AbstractMainMenuPanelRoot : MonoBehaviour
    {
        public virtual void Show()
        {
            gameObject.SetActive(true);
        }

        public virtual void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
