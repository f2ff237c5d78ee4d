using UnityEngine;
using UnityEngine.UI;

public class OptionsScr : MonoBehaviour
{
    /// <summary>
    /// Each toggle starts from the actual screen mode.
    /// </summary>
    public void FullScreenToggle()
    {
        Screen.fullScreen = !Screen.fullScreen;
    }
    
}
