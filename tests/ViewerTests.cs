/*
 * Tests drive the menu, options, audio-mute, help and game-scene scripts by calling their button
 * handlers directly, then check scene names, screen and audio state, and which wired GameObjects
 * are active. Several checks read process-wide state: Application.quitting, Screen.fullScreen, the
 * static Assets.AudioClass.audio flag and the active scene. Game-scene objects are looked up by
 * name, built from the body names below plus fixed prefixes and suffixes.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The Menu scene's buttons and the Game scene's MainScript.
/// </summary>
public class ViewerTests : Scene
{
    /// <summary>
    /// Each name builds object keys such as "EarthCamera", "EarthInfo", "EarthInfoT", "SayoriEarth"
    /// and "SayoriEarthF". It also builds handler names such as "EarthChange", except for Neptune,
    /// whose handler is spelled "NeptunChange".
    /// </summary>
    static readonly string[] Bodies = { "Sun", "Mercury", "Venus", "Earth", "Mars", "Jupiter", "Saturn", "Uran", "Neptune" };

    /// <summary>
    /// The handler is looked up by name through reflection, so the same string-built name runs on
    /// MainScript or MainScriptNormal. A misspelled name gives a null MethodInfo, and Invoke then
    /// throws.
    /// </summary>
    static void Press(MonoBehaviour script, string handler)
    {
        script.GetType().GetMethod(handler).Invoke(script, null);
    }

    [Fact]
    public void PlayLoadsTheGameAndExitQuits()
    {
        var menu = Make<MenuControls>("Menu");
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        menu.ExitPressed();
        // The listener is removed right after ExitPressed, so only that call can set quit.
        Application.quitting -= onQuit;
        menu.PlayPressed();

        Assert.True(quit);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void FullScreenToggles()
    {
        var options = Make<OptionsScr>("Options");
        options.FullScreenToggle();
        // The first assert expects full screen to be off before the first toggle.
        Assert.True(Screen.fullScreen);
        options.FullScreenToggle();
        Assert.False(Screen.fullScreen);
    }

    [Fact]
    public void MusicFollowsTheSharedFlag()
    {
        var mute = Make<AudioMute>("Menu");
        mute.AudioSource = new GameObject("Music");
        // The shared flag must start true. Each AudioOff flips it, and Step runs before each check
        // so the music object is read after a frame.
        Assert.True(Assets.AudioClass.audio);
        mute.AudioOff();
        Step();
        Assert.False(mute.AudioSource.activeSelf);
        mute.AudioOff();
        Step();
        Assert.True(mute.AudioSource.activeSelf);
    }

    [Fact]
    public void HelpPagesStopAtBothEnds()
    {
        var help = Make<HelpScript>("Help");
        var page = Wire(help).ToDictionary(gameObject => gameObject.name);
        // Joins the numbers of the active pages, for example "1" when only pg1 is on; two visible
        // pages would show as "1,2".
        Func<string> shown = () => string.Join(",", Enumerable.Range(1, 5).Where(i => page["pg" + i].activeSelf));
        // Leaves only pg1 active so the walk starts on page 1.
        for (int i = 2; i <= 5; i++)
        {
            page["pg" + i].SetActive(false);
        }

        help.back();
        Assert.Equal("1", shown());
        help.next();
        Assert.Equal("2", shown());
        // From page 2, four presses would reach page 6, so "5" proves next stops at the last page.
        for (int i = 0; i < 4; i++)
        {
            help.next();
        }

        Assert.Equal("5", shown());
        help.back();
        Assert.Equal("4", shown());
    }

    [Fact]
    public void EachBodyViewShowsItsCameraAndPanelAlone()
    {
        BodyViews(Make<MainScript>("Main"));
        BodyViews(Make<MainScriptNormal>("MainNormal"));
    }

    static void BodyViews(MonoBehaviour script)
    {
        var wired = Wire(script).ToDictionary(gameObject => gameObject.name);
        foreach (var body in Bodies)
        {
            // Turns the labels and move button on, and puts the guide in its F form, so the change
            // handler must undo all three.
            Press(script, "InformationShow");
            Press(script, "HideButton");
            wired["Sayori" + body].SetActive(false);
            wired["Sayori" + body + "F"].SetActive(true);
            Press(script, body == "Neptune" ? "NeptunChange" : body + "Change");

            foreach (var other in Bodies)
            {
                // Only the chosen body keeps its camera and info panel, and every label is off.
                Assert.Equal(other == body, wired[other + "Camera"].activeSelf);
                Assert.Equal(other == body, wired[other + "Info"].activeSelf);
                Assert.False(wired[other + "InfoT"].activeSelf);
            }

            Assert.False(wired["ButtonMover"].activeSelf);
            Assert.True(wired["Sayori" + body].activeSelf);
            Assert.False(wired["Sayori" + body + "F"].activeSelf);
        }
    }

    [Fact]
    public void LabelsToggleAndClose()
    {
        var main = Make<MainScript>("Main");
        var wired = Wire(main).ToDictionary(gameObject => gameObject.name);
        main.InformationShow();
        Assert.All(Bodies, body => Assert.True(wired[body + "InfoT"].activeSelf));
        main.InformationShow();
        Assert.All(Bodies, body => Assert.False(wired[body + "InfoT"].activeSelf));
        main.InformationShow();
        // CloseInfo has to clear labels that InformationShow just turned on.
        main.CloseInfo();
        Assert.All(Bodies, body => Assert.False(wired[body + "InfoT"].activeSelf));
    }

    [Fact]
    public void MoveButtonIsHiddenAtStartAndToggles()
    {
        var main = Make<MainScript>("Main");
        var normal = Make<MainScriptNormal>("MainNormal");
        Wire(main);
        Wire(normal);
        var mover = main.ButtonMover;
        var normalMover = normal.ButtonMover;
        // Step lets a frame pass, so both buttons are hidden by startup rather than by a handler.
        Step();
        Assert.False(mover.activeSelf);
        Assert.False(normalMover.activeSelf);
        main.HideButton();
        Assert.True(mover.activeSelf);
        main.HideButton();
        Assert.False(mover.activeSelf);
    }

    [Fact]
    public void GuideRemarksSwapToTheirFForm()
    {
        var main = Make<MainScript>("Main");
        var wired = Wire(main).ToDictionary(gameObject => gameObject.name);
        // Handler spellings differ from the body names; the two arrays line up by index.
        var handlers = new[] { "SayoriSaySun", "SayoriSayMerkury", "SayoriSayVenus", "SayoriSayEarth", "SayoriSayMars", "SayoriSayJupiter", "SayoriSaySaturn", "SayoriSayUran", "SayoriSayNeptun" };
        for (int i = 0; i < Bodies.Length; i++)
        {
            // The F form is forced off first, so the handler itself has to switch it on.
            wired["Sayori" + Bodies[i] + "F"].SetActive(false);
            Press(main, handlers[i]);
            Assert.False(wired["Sayori" + Bodies[i]].activeSelf);
            Assert.True(wired["Sayori" + Bodies[i] + "F"].activeSelf);
        }
    }

    [Fact]
    public void FreeCameraTogglesTheInterface()
    {
        var main = Make<MainScript>("Main");
        Wire(main);
        var face = main.Interface;
        main.FreeCamera();
        Assert.False(face.activeSelf);
        main.FreeCamera();
        Assert.True(face.activeSelf);
    }

    [Fact]
    public void MenuPressedLoadsTheMenu()
    {
        Make<MainScript>("Main").MenuPressed();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
