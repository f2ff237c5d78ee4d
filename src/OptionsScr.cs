using UnityEngine;
using UnityEngine.UI;

public class OptionsScr : MonoBehaviour
{
    /// <summary>
    /// Starts false whatever the actual screen mode is, so the first toggle always requests full
    /// screen.
    /// </summary>
    private bool isFullScreen;

    public void FullScreenToggle()
    {
        isFullScreen = !isFullScreen;
        Screen.fullScreen = isFullScreen;
    }
    
}
