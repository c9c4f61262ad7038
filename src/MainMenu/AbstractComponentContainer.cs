namespace MainMenu
{
    /// <summary>
    /// Base of a panel's components that are set in the scene.
    /// </summary>
    [System.Serializable]
    public abstract class AbstractComponentContainer
    {
    }
}
