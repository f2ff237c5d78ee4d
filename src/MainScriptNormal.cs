/*
 * Lets the user move among nine bodies, the sun through Neptune, via public no-argument methods
 * suited to UI buttons. A Change method per body closes the labels and hides the move button, then
 * turns on that body's camera and info panel while turning off the other eight of each. Separate
 * toggles drive the nine labels, the move button, the whole interface and each body's Sayori pair.
 * Three bools hold the toggle states and must stay in step with the objects they describe.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets;

public class MainScriptNormal : MonoBehaviour
{
    /// <summary>
    /// Each Change method writes all nine of these, so exactly one camera is active afterwards.
    /// </summary>
    public GameObject SunCamera;
    public GameObject MercuryCamera;
    public GameObject VenusCamera;
    public GameObject EarthCamera;
    public GameObject MarsCamera;
    public GameObject JupiterCamera;
    public GameObject SaturnCamera;
    public GameObject UranCamera;
    public GameObject NeptuneCamera;

    /// <summary>
    /// Only FreeCamera changes this, setting it to the value of change.
    /// </summary>
    public GameObject Interface;
    /// <summary>
    /// Set in the same Change calls as the cameras, so the visible panel follows the selected body.
    /// </summary>
    public GameObject SunInfo;
    public GameObject MercuryInfo;
    public GameObject VenusInfo;
    public GameObject EarthInfo;
    public GameObject MarsInfo;
    public GameObject JupiterInfo;
    public GameObject SaturnInfo;
    public GameObject UranInfo;
    public GameObject NeptuneInfo;

    /// <summary>
    /// Two objects per body: its Change method shows the first and hides the F one, and its Say
    /// method swaps them the other way. Other bodies' pairs are untouched.
    /// </summary>
    public GameObject SayoriSun;
    public GameObject SayoriSunF;
    public GameObject SayoriMercury;
    public GameObject SayoriMercuryF;
    public GameObject SayoriVenus;
    public GameObject SayoriVenusF;
    public GameObject SayoriEarth;
    public GameObject SayoriEarthF;
    public GameObject SayoriMars;
    public GameObject SayoriMarsF;
    public GameObject SayoriJupiter;
    public GameObject SayoriJupiterF;
    public GameObject SayoriSaturn;
    public GameObject SayoriSaturnF;
    public GameObject SayoriUran;
    public GameObject SayoriUranF;
    public GameObject SayoriNeptune;
    public GameObject SayoriNeptuneF;

    /// <summary>
    /// HideButton reads this flag instead of ButtonMover's own active state, so the two must agree;
    /// Change methods set both to hidden.
    /// </summary>
    public bool VisibleMoveButton;

    /// <summary>
    /// Labels for the nine bodies, switched only as a group.
    /// </summary>
    public GameObject SunInfoT;
    public GameObject MercuryInfoT;
    public GameObject VenusInfoT;
    public GameObject EarthInfoT;
    public GameObject MarsInfoT;
    public GameObject JupiterInfoT;
    public GameObject SaturnInfoT;
    public GameObject UranInfoT;
    public GameObject NeptuneInfoT;
    /// <summary>
    /// Whether the label group is shown; InformationShow toggles it and CloseInfo clears it.
    /// </summary>
    public bool Information;

    /// <summary>
    /// Start and each Change method hide it; only HideButton shows it.
    /// </summary>
    public GameObject ButtonMover;

    /// <summary>
    /// Replaces this scene with the one named Menu, which has to be in the build's scene list.
    /// </summary>
    public void MenuPressed()
    {
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// When Information is false, one call shows all nine labels and sets it true; the next call
    /// hides them and sets it false.
    /// </summary>
    public void InformationShow()
    {
        if (Information == false)
        {
            Information = true;
            SunInfoT.SetActive(true);
            MercuryInfoT.SetActive(true);
            VenusInfoT.SetActive(true);
            EarthInfoT.SetActive(true);
            MarsInfoT.SetActive(true);
            JupiterInfoT.SetActive(true);
            SaturnInfoT.SetActive(true);
            UranInfoT.SetActive(true);
            NeptuneInfoT.SetActive(true);

        }
        else if (Information == true)
        {
            Information = false;
            SunInfoT.SetActive(false);
            MercuryInfoT.SetActive(false);
            VenusInfoT.SetActive(false);
            EarthInfoT.SetActive(false);
            MarsInfoT.SetActive(false);
            JupiterInfoT.SetActive(false);
            SaturnInfoT.SetActive(false);
            UranInfoT.SetActive(false);
            NeptuneInfoT.SetActive(false);
        }
    }

    /// <summary>
    /// Forces the labels hidden and Information false. Every Change method calls this first, so a
    /// switch never carries labels over.
    /// </summary>
    public void CloseInfo()
    {
        Information = false;
        SunInfoT.SetActive(false);
        MercuryInfoT.SetActive(false);
        VenusInfoT.SetActive(false);
        EarthInfoT.SetActive(false);
        MarsInfoT.SetActive(false);
        JupiterInfoT.SetActive(false);
        SaturnInfoT.SetActive(false);
        UranInfoT.SetActive(false);
        NeptuneInfoT.SetActive(false);
    }

    /// <summary>
    /// Hides the move button when the scene starts, in step with VisibleMoveButton.
    /// </summary>
    void Start()
    {
        ButtonMover.SetActive(false);
    }

    /// <summary>
    /// Picks from the flag: false shows the button and sets the flag true, true hides the button
    /// and clears the flag. Since Start hides the button and the flag defaults to false, the first
    /// press shows it.
    /// </summary>
    public void HideButton()
    {
        if (VisibleMoveButton == false)
        {
            ButtonMover.SetActive(true);
            VisibleMoveButton = true;
        }
        else
        {
            ButtonMover.SetActive(false);
            VisibleMoveButton = false;
        }
    }

    /// <summary>
    /// Sun view: afterwards SunCamera and SunInfo are the only active camera and panel, the labels
    /// and move button are hidden, and SayoriSun replaces SayoriSunF.
    /// </summary>
    public void SunChange()
    {
        // Closing the labels before switching means Information is already false when the new
        // camera becomes active.
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        // Writing every camera, not only the previous one, makes the result independent of the
        // earlier selection.
        SunCamera.SetActive(true);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(true);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        // Only this body's pair is reset; another body's F object stays shown if it was.
        SayoriSun.SetActive(true);
        SayoriSunF.SetActive(false);
    }

    /// <summary>
    /// Mercury: MercuryCamera and MercuryInfo are left active, and the pair is reset to
    /// SayoriMercury.
    /// </summary>
    public void MercuryChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(true);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(true);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        SayoriMercury.SetActive(true);
        SayoriMercuryF.SetActive(false);
    }

    /// <summary>
    /// Venus: the same sequence, ending with VenusCamera, VenusInfo and SayoriVenus active.
    /// </summary>
    public void VenusChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(true);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(true);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        SayoriVenus.SetActive(true);
        SayoriVenusF.SetActive(false);
    }

    /// <summary>
    /// Earth: EarthCamera, EarthInfo and SayoriEarth are active at the end, and SayoriEarthF is
    /// hidden.
    /// </summary>
    public void EarthChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(true);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(true);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        SayoriEarth.SetActive(true);
        SayoriEarthF.SetActive(false);
    }

    /// <summary>
    /// Mars: only MarsCamera and MarsInfo of the two sets stay on, and SayoriMarsF is hidden.
    /// </summary>
    public void MarsChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(true);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(true);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        SayoriMars.SetActive(true);
        SayoriMarsF.SetActive(false);
    }

    /// <summary>
    /// Jupiter: JupiterCamera and JupiterInfo are on, and the other eight cameras and eight panels
    /// are off.
    /// </summary>
    public void JupiterChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(true);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(true);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        SayoriJupiter.SetActive(true);
        SayoriJupiterF.SetActive(false);
    }

    /// <summary>
    /// Saturn: SaturnCamera and SaturnInfo are on, and SayoriSaturn is shown whatever the pair's
    /// previous state.
    /// </summary>
    public void SaturnChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(true);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(true);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(false);
        SayoriSaturn.SetActive(true);
        SayoriSaturnF.SetActive(false);
    }

    /// <summary>
    /// Uran: same steps, selecting UranCamera, UranInfo and SayoriUran.
    /// </summary>
    public void UranChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(true);
        NeptuneCamera.SetActive(false);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(true);
        NeptuneInfo.SetActive(false);
        SayoriUran.SetActive(true);
        SayoriUranF.SetActive(false);
    }

    /// <summary>
    /// NeptunChange selects NeptuneCamera and NeptuneInfo and resets the Neptune pair.
    /// </summary>
    public void NeptunChange()
    {
        CloseInfo();
        ButtonMover.SetActive(false);
        VisibleMoveButton = false;
        SunCamera.SetActive(false);
        MercuryCamera.SetActive(false);
        VenusCamera.SetActive(false);
        EarthCamera.SetActive(false);
        MarsCamera.SetActive(false);
        JupiterCamera.SetActive(false);
        SaturnCamera.SetActive(false);
        UranCamera.SetActive(false);
        NeptuneCamera.SetActive(true);
        SunInfo.SetActive(false);
        MercuryInfo.SetActive(false);
        VenusInfo.SetActive(false);
        EarthInfo.SetActive(false);
        MarsInfo.SetActive(false);
        JupiterInfo.SetActive(false);
        SaturnInfo.SetActive(false);
        UranInfo.SetActive(false);
        NeptuneInfo.SetActive(true);
        SayoriNeptune.SetActive(true);
        SayoriNeptuneF.SetActive(false);
    }

    /// <summary>
    /// Shows SayoriSunF in place of SayoriSun; repeated calls leave it that way until SunChange
    /// runs.
    /// </summary>
    public void SayoriSaySun()
    {
        SayoriSun.SetActive(false);
        SayoriSunF.SetActive(true);
    }

    /// <summary>
    /// Mercury pair switched to its F object; MercuryChange switches it back.
    /// </summary>
    public void SayoriSayMerkury()
    {
        SayoriMercury.SetActive(false);
        SayoriMercuryF.SetActive(true);
    }

    /// <summary>
    /// Venus pair switched to its F object; VenusChange switches it back.
    /// </summary>
    public void SayoriSayVenus()
    {
        SayoriVenus.SetActive(false);
        SayoriVenusF.SetActive(true);
    }

    /// <summary>
    /// Earth pair switched to its F object; EarthChange switches it back.
    /// </summary>
    public void SayoriSayEarth()
    {
        SayoriEarth.SetActive(false);
        SayoriEarthF.SetActive(true);
    }

    /// <summary>
    /// Mars pair switched to its F object; MarsChange switches it back.
    /// </summary>
    public void SayoriSayMars()
    {
        SayoriMars.SetActive(false);
        SayoriMarsF.SetActive(true);
    }

    /// <summary>
    /// Jupiter pair switched to its F object; JupiterChange switches it back.
    /// </summary>
    public void SayoriSayJupiter()
    {
        SayoriJupiter.SetActive(false);
        SayoriJupiterF.SetActive(true);
    }

    /// <summary>
    /// Saturn pair switched to its F object; SaturnChange switches it back.
    /// </summary>
    public void SayoriSaySaturn()
    {
        SayoriSaturn.SetActive(false);
        SayoriSaturnF.SetActive(true);
    }

    /// <summary>
    /// Uran pair switched to its F object; UranChange switches it back.
    /// </summary>
    public void SayoriSayUran()
    {
        SayoriUran.SetActive(false);
        SayoriUranF.SetActive(true);
    }

    /// <summary>
    /// Neptune pair switched to its F object; NeptunChange switches it back.
    /// </summary>
    public void SayoriSayNeptun()
    {
        SayoriNeptune.SetActive(false);
        SayoriNeptuneF.SetActive(true);
    }

    /// <summary>
    /// Begins true, so the first FreeCamera call turns it false and hides Interface.
    /// </summary>
    public bool change = true;

    /// <summary>
    /// Inverts change and applies the result to Interface. Body switches touch neither, so a hidden
    /// interface stays hidden until this runs again.
    /// </summary>
    public void FreeCamera()
    {
        if (change == true)
            change = false;
        else
            change = true;

        if (change == true)
            Interface.SetActive(true);
        else
            Interface.SetActive(false);
    }
}
