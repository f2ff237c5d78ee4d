/*
 * Toggles a shared audio flag when called, and every frame copies that flag onto whether the
 * referenced audio object is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioMute : MonoBehaviour
{
    public GameObject AudioSource;
    
    public void AudioOff()
    {
        if (Assets.AudioClass.audio)
        {
            Assets.AudioClass.audio = false;
        }
        else
        {
            Assets.AudioClass.audio = true;
        }
    }

    void Update()
    {
        if (Assets.AudioClass.audio == false)
            AudioSource.SetActive(false);
        else
            AudioSource.SetActive(true);
    }
}
