// Stand-in for Unity UI Extensions' HorizontalScrollSnap, which no registry serves: it keeps the page
// that the snap rests on and turns to another, as a swipe does. Only the members the project calls.
using UnityEngine;

public class HorizontalScrollSnap : MonoBehaviour
{
    private int currentScreen;

    /// <summary>
    /// The page the snap rests on, 0-based.
    /// </summary>
    public int CurrentScreen()
    {
        return currentScreen;
    }

    public void GoToScreen(int _screenIndex)
    {
        currentScreen = _screenIndex;
    }
}
