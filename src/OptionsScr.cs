using UnityEngine;
using UnityEngine.UI;

public class OptionsScr : MonoBehaviour
{
    /// <summary>
    /// The mode last requested; each toggle starts from the actual screen mode.
    /// </summary>
    private bool isFullScreen;

    public void FullScreenToggle()
    {
        isFullScreen = !Screen.fullScreen;
        Screen.fullScreen = isFullScreen;
    }
    
}
