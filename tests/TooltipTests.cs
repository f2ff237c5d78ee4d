using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The Game scene's tooltips, body clicks and moving parts.
/// </summary>
public class TooltipTests : Scene
{
    /// <summary>
    /// An EventSystem, a TooltipSystem (project 0 for 3D, 1 for 2D) switching the given cameras,
    /// and its tooltip, 200 wide.
    /// </summary>
    static TooltipComponent Tooltips(int project, params GameObject[] cameras)
    {
        Make<EventSystem>("EventSystem").gameObject.AddComponent<StandaloneModule>();
        var tooltip = Make<TooltipComponent>("Tooltip");
        // A width of 200 gives the half width of 100 that appears in the expected centres.
        tooltip.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 0);
        Set(tooltip, "rect", tooltip.transform);
        Set(tooltip, "content", Make<Text>("Text"));
        var system = Make<TooltipSystem>("TooltipSystem");
        Set(system, "tooltip", tooltip);
        // project is a private enum field, so its type is read by reflection and the int is
        // converted with Enum.ToObject.
        Set(system, "project", Enum.ToObject(typeof(TooltipSystem).GetField("project", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FieldType, project));
        system.camObjects = cameras;
        return tooltip;
    }

    static Camera MainCamera()
    {
        var camera = Make<Camera>("Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        return camera;
    }

    static T Trigger<T>(string key, Vector3 position) where T : Component
    {
        var body = Make<T>(key);
        body.transform.position = position;
        // The object is also named after its key; the camera test renames it to Pluto to change
        // the outcome.
        Set(body.gameObject.AddComponent<TooltipTrigger>(), "key", key);
        return body;
    }

    [Fact]
    public void TooltipShowsOnTheSecondFrameOverABodyAndHidesWhenThePointerLeaves()
    {
        var tooltip = Tooltips(0);
        MainCamera();
        Trigger<SphereCollider>("Sun", Vector3.zero);
        Input.mousePosition = new Vector3(512, 384, 0);
        Step();
        Assert.False(tooltip.gameObject.activeSelf);
        Step();

        Assert.True(tooltip.gameObject.activeSelf);
        Assert.Equal("Солнце — звезда в центре Солнечной системы.", tooltip.Content.text);
        // The height is one line of fontSize 14 plus 5 on each side, which makes 24.
        Assert.Equal(14 + 2 * 5, tooltip.Rect.sizeDelta.y);
        // The centre sits right of and below the pointer. x = 512 + 10 + 100 (half width) = 622,
        // and y = 384 - 10 - 12 (half height) = 362.
        Assert.Equal(new Vector3(512 + 10 + 100, 384 - 10 - 12, 0), tooltip.Rect.position);
        // From pixel (5, 5) the ray misses the radius-0.5 sphere at the origin.
        Input.mousePosition = new Vector3(5, 5, 0);
        Step();
        Assert.False(tooltip.gameObject.activeSelf);
    }

    [Fact]
    public void TooltipFlipsAtTheEdgesBreaksLinesAndKeepsItsLocale()
    {
        var tooltip = Tooltips(0);
        MainCamera();
        // Each panel is made over the last, at the bottom right corner, under the pointer.
        Action<string> panel = key => Trigger<RectTransform>(key, new Vector3(1000, 20, 0)).sizeDelta = new Vector2(100, 100);
        Input.mousePosition = new Vector3(1000, 20, 0);
        panel("VenusAtm");
        Step(2);
        Assert.Equal("Венера — самая горячая планета.\nЕё укрывает плотная атмосфера.", tooltip.Content.text);
        // At the bottom right corner both offsets flip: x = 1000 - 10 - 100 and y = 20 + 10 + 19.
        // Here 19 is half of two 14-point lines plus 10 of border.
        Assert.Equal(new Vector3(1000 - 10 - 100, 20 + 10 + 19, 0), tooltip.Rect.position);

        // A missing locale is saved but keeps the entries; a key that is no hint leaves the text.
        TooltipSystem.SwitchLocale("Missing");
        Assert.Equal("Missing", PlayerPrefs.GetString("TooltipLocale", null));
        panel("Солнце — звезда в центре Солнечной системы.");
        Step(2);
        Assert.Equal("Венера — самая горячая планета.\nЕё укрывает плотная атмосфера.", tooltip.Content.text);
        panel("Mars");
        Step(2);
        Assert.Equal("Марс — красная планета.", tooltip.Content.text);

        // The file is deleted before the lookup, so SwitchLocale must read the entries at once.
        // The CRLF endings must leave no carriage return in the text.
        var english = Path.Combine(AppContext.BaseDirectory, "Resources", "Tooltip", "English.txt");
        File.WriteAllText(english, "Sun\r\nThe star at the centre.\r\n");
        TooltipSystem.SwitchLocale("English");
        File.Delete(english);
        panel("Sun");
        Step(2);
        Assert.Equal("The star at the centre.", tooltip.Content.text);
    }

    [Fact]
    public void TooltipIn2DModeUsesBoxColliders()
    {
        var tooltip = Tooltips(1);
        MainCamera().orthographic = true;
        Trigger<BoxCollider2D>("Mars", new Vector3(1, 1, 0));
        // An orthographic camera maps a pixel offset d from the middle of the screen to d * 2 * 5
        // / Screen.height units on both axes. The test treats (512, 384) as the middle and 384 / 5
        // pixels as one unit, landing on the box at (1, 1).
        Input.mousePosition = new Vector3(512 + 384 / 5f, 384 + 384 / 5f, 0);
        Step(2);
        Assert.True(tooltip.gameObject.activeSelf);
        Assert.Equal("Марс — красная планета.", tooltip.Content.text);
    }

    [Fact]
    public void TooltipComponentInsetsTheTextByItsBorder()
    {
        var tooltip = Make<TooltipComponent>("Tooltip");
        var text = Make<Text>("Text");
        Set(tooltip, "content", text);
        Set(tooltip, "border", -4f);
        // After the first frame's OnValidate, Awake and Start, the -4 reads back as 4 and the text
        // is stretched across the tooltip with a 4-pixel inset.
        Step();
        Assert.Equal(4, tooltip.Border);
        Assert.Equal(Vector2.zero, text.rectTransform.anchorMin);
        Assert.Equal(Vector2.one, text.rectTransform.anchorMax);
        Assert.Equal(new Vector2(4, 4), text.rectTransform.offsetMin);
        Assert.Equal(new Vector2(-4, -4), text.rectTransform.offsetMax);
    }

    [Fact]
    public void HoldingTheLeftButtonOnABodyTurnsOnItsCameraAlone()
    {
        var cameras = new GameObject[10];
        for (int i = 0; i < cameras.Length; i++)
        {
            cameras[i] = new GameObject("Camera" + i);
        }

        Tooltips(0, cameras);
        MainCamera();
        var mars = Trigger<SphereCollider>("Mars", Vector3.zero);
        Input.mousePosition = new Vector3(512, 384, 0);
        Input.SetMouseButton(0, true);
        int[] activeCameras() => Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, i => cameras[i].activeSelf);
        Step();
        // Mars selects index 5 of camObjects, and every other camera object is off.
        Assert.Equal(new[] { 5 }, activeCameras());

        // A collider with no trigger in front of the body leaves the cameras as they are.
        var ring = Make<SphereCollider>("Ring");
        // At z = -5 the ring is nearer than Mars, so it is the nearest hit. Deactivating it
        // removes it from later casts, because inactive objects are skipped.
        ring.transform.position = new Vector3(0, 0, -5);
        Step();
        Assert.Equal(new[] { 5 }, activeCameras());
        ring.gameObject.SetActive(false);

        // A name the switch doesn't list leaves every camera off.
        mars.gameObject.name = "Pluto";
        Step();
        Assert.DoesNotContain(cameras, camera => camera.activeSelf);
    }

    [Fact]
    public void CameraOrbitsItsTargetWhileTheRightButtonIsHeld()
    {
        var camera = Make<CameraRotate>("Camera");
        camera.target = new GameObject("Sun");
        camera.transform.position = new Vector3(0, 0, -10);
        Input.SetAxis("Mouse X", 2);
        Step();
        Assert.Equal(new Vector3(0, 0, -10), camera.transform.position);

        Input.SetMouseButton(1, true);
        Step();
        Input.SetAxis("Mouse X", 0);
        var position = camera.transform.position;
        // An axis value of 2 turns the camera 10 degrees (PI / 18) about the target at the origin
        // while keeping a radius of 10. Forward then points back at the target, which is -position
        // / 10.
        Assert.Equal(-10 * Math.Sin(Math.PI / 18), position.x, 3);
        Assert.Equal(-10 * Math.Cos(Math.PI / 18), position.z, 3);
        Assert.Equal(-position.x / 10, camera.transform.forward.x, 3);
        Assert.Equal(-position.z / 10, camera.transform.forward.z, 3);
    }

    [Fact]
    public void PlanetSpinsBySpeedEachFrame()
    {
        var planet = Make<PlanetRotate>("Mars");
        Set(planet, "speed", 2f);
        Step(3);
        // 2 per frame over 3 frames gives 6 degrees, so the turn ignores the 0.02 s deltaTime.
        Assert.Equal(6, planet.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void SatelliteCirclesItsTargetFacingIt()
    {
        var earth = new GameObject("EarthAtm");
        earth.transform.position = new Vector3(1, 0, 1);
        var moon = Make<ElipsRotate>("Stallite");
        moon.transform.position = new Vector3(1, 0, -4);
        Set(moon, "target", earth.transform);
        Set(moon, "velosity", 2f);
        Step(20);
        var offset = earth.transform.position - moon.transform.position;
        // The offset from moon to Earth starts at (0, 0, 5). After 20 frames it has turned 60
        // degrees about y, it is still 5 long, and the moon's forward lies along it.
        Assert.Equal(5 * Math.Sin(Math.PI / 3), offset.x, 3);
        Assert.Equal(5 * Math.Cos(Math.PI / 3), offset.z, 3);
        Assert.Equal(offset.x / 5, moon.transform.forward.x, 3);
    }

    [Fact]
    public void GuideStateFollowsTheTimer()
    {
        var guide = Make<StartScene>("Guide");
        var animator = guide.gameObject.AddComponent<Animator>();
        guide.state = 1;
        // The switch from 1 to 3 falls between 5.5 s and 5.6 s. Point sets 2 at once, and 6.5 s
        // leaves it at 2 until ColDown, after which 5.6 s brings 3.
        Step(1, 5.5f);
        Assert.Equal(1, animator.GetInteger("State"));
        Step(1, 0.1f);
        Assert.Equal(3, animator.GetInteger("State"));

        guide.Point();
        Assert.Equal(2, animator.GetInteger("State"));
        Step(1, 6.5f);
        Assert.Equal(2, animator.GetInteger("State"));
        guide.ColDown();
        Step(1, 5.6f);
        Assert.Equal(3, animator.GetInteger("State"));
    }
}
