/*
 * Runs the game's scenes without the Unity editor: it builds each scene's GameObjects by hand and
 * fills their serialized fields through reflection. Set fills one named field and Wire fills every
 * public GameObject field. It then steps the player loop, feeds Input, presses buttons by calling
 * their handlers, and prints what a player would see. With the argument "Live2D" only the Live2D
 * sample scene runs; otherwise the Menu scene runs, then the Game scene, then a return to the menu
 * and an exit. Objects are made and wired before the first step, and input is set before the steps
 * meant to read it.
 */
using System;
using System.Linq;
using System.Reflection;
using Live2D.Cubism.Core;
using Live2D.Cubism.Framework.Expression;
using Live2D.Cubism.Framework.Motion;
using Live2D.Cubism.Framework.Raycasting;
using Live2D.Cubism.Framework.Tasking;
using Live2D.Cubism.Rendering;
using Live2D.Cubism.Rendering.Masking;
using Live2D.Cubism.Samples.AsyncBenchmark;
using Live2D.Cubism.Samples.LookAt;
using Live2D.Cubism.Samples.Masking;
using Live2D.Cubism.Samples.OriginalWorkflow.Demo;
using Live2D.Cubism.Samples.OriginalWorkflow.Expression;
using Live2D.Cubism.Samples.OriginalWorkflow.Motion;
using Live2D.Cubism.Samples.Raycasting;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: makes each scene's objects and wires them as the scene files would, runs the
/// frames, sets the input and presses the buttons, printing what a player would see.
/// </summary>
public static class Example
{
    public static void Main(string[] args)
    {
        // Subscribed first so that any Application.Quit, which here only raises the quitting event
        // and does not end the process, shows up in the output.
        Application.quitting += () => Console.WriteLine("Application.quitting: the program quits");
        // Only an exact first argument "Live2D" picks the Live2D samples; any other argument, or
        // none, runs the Menu and Game scenes.
        if (args.Length > 0 && args[0] == "Live2D")
        {
            Live2DSamples();
            return;
        }

        // Scene "Menu".
        SceneManager.LoadScene("Menu");
        var menu = new GameObject("Menu");
        var controls = menu.AddComponent<MenuControls>();
        var options = menu.AddComponent<OptionsScr>();
        var mute = menu.AddComponent<AudioMute>();
        // The music source is a plain GameObject, so the "Music playing" line reads only that
        // object's activeSelf.
        mute.AudioSource = new GameObject("Music");
        var help = menu.AddComponent<HelpScript>();
        // Every GameObject starts active in its constructor, so the loop below turns off every
        // page but pg1.
        var pages = Wire(help);
        foreach (var page in pages)
        {
            page.SetActive(page == help.pg1);
        }

        PlayerLoop.Step(0.02f);
        // Two steps forward and one back; the printed page shows where they left the help.
        help.next();
        help.next();
        help.back();
        options.FullScreenToggle();
        mute.AudioOff();
        PlayerLoop.Step(0.02f);
        // First throws if no page is left active.
        Console.WriteLine("Help shows " + pages.First(page => page.activeSelf).name);
        Console.WriteLine("Full screen: " + Screen.fullScreen);
        Console.WriteLine("Music playing: " + mute.AudioSource.activeSelf);
        controls.PlayPressed();
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);

        // Scene "Game": the MainScript's objects; only the Sun's camera and panel, the plain remarks,
        // the Interface and the move button are on in the scene file.
        var main = new GameObject("Main").AddComponent<MainScript>();
        var objects = Wire(main);
        foreach (var gameObject in objects)
        {
            // && binds tighter than ||, so an object is on if it is one of the four listed, or if
            // its name starts with "Sayori" and does not end with "F". For example, SayoriA stays
            // on and SayoriAF goes off.
            gameObject.SetActive(new[] { "SunCamera", "SunInfo", "Interface", "ButtonMover" }.Contains(gameObject.name) || gameObject.name.StartsWith("Sayori") && !gameObject.name.EndsWith("F"));
        }

        // EventSystem.current finds this object by scanning GameObject.all. Its
        // IsPointerOverGameObject is true only if the module on it is a StandaloneInputModule and
        // some active RectTransform holds the pointer.
        new GameObject("EventSystem").AddComponent<EventSystem>().gameObject.AddComponent<StandaloneModule>();
        var tooltip = new GameObject("Tooltip").AddComponent<TooltipComponent>();
        // The RectTransform takes the Transform's place as the first component, so
        // tooltip.transform, passed as rect next, is that RectTransform. Its 200 by 0 size is the
        // area the pointer test uses.
        tooltip.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 0);
        // Set reaches private [SerializeField] fields, which Wire, using public fields only, would
        // miss.
        Set(tooltip, "rect", tooltip.transform);
        Set(tooltip, "content", new GameObject("Tooltip Text").AddComponent<Text>());
        var tooltips = new GameObject("TooltipSystem").AddComponent<TooltipSystem>();
        Set(tooltips, "tooltip", tooltip);
        // The cameras in the order of the TooltipSystem's switch, with one for the satellite.
        var stalliteCamera = new GameObject("StalliteCamera");
        stalliteCamera.SetActive(false);
        // Index i of camObjects must match index i of bodies below; index 4 is the satellite's
        // camera, which starts off.
        tooltips.camObjects = new[] { main.SunCamera, main.MercuryCamera, main.VenusCamera, main.EarthCamera, stalliteCamera, main.MarsCamera, main.JupiterCamera, main.SaturnCamera, main.UranCamera, main.NeptuneCamera };
        var bodies = new[] { "Sun", "Mercury", "VenusAtm", "EarthAtm", "Stallite", "Mars", "Jupiter", "Saturn", "Uran", "Neptune" }.Select(name => new GameObject(name)).ToArray();
        for (int i = 0; i < bodies.Length; i++)
        {
            // In a row along x, each with its camera 5 in front of it; the satellite beside the Earth.
            bodies[i].transform.position = i == 4 ? new Vector3(12, 0, -1.5f) : new Vector3(4 * i, 0, 0);
            bodies[i].AddComponent<SphereCollider>();
            // Each trigger's key is the body's name, so "VenusAtm" and "EarthAtm" are the keys for
            // those two.
            Set(bodies[i].AddComponent<TooltipTrigger>(), "key", bodies[i].name);
            bodies[i].AddComponent<PlanetRotate>();
            tooltips.camObjects[i].AddComponent<Camera>();
            tooltips.camObjects[i].transform.position = bodies[i].transform.position + new Vector3(0, 0, -5);
        }

        // The satellite orbits the Earth, bodies[3], and the Sun's camera turns about the Sun,
        // bodies[0].
        Set(bodies[4].AddComponent<ElipsRotate>(), "target", bodies[3].transform);
        main.SunCamera.AddComponent<CameraRotate>().target = bodies[0];
        var guide = new GameObject("Guide");
        var animator = guide.AddComponent<Animator>();
        var startScene = guide.AddComponent<StartScene>();
        startScene.state = 1;

        PlayerLoop.Step(0.02f);
        Console.WriteLine("Move button shown: " + main.ButtonMover.activeSelf);
        // The pointer rests on the Sun, in the middle of SunCamera's view.
        Input.mousePosition = new Vector3(512, 384, 0);
        PlayerLoop.Step(0.02f);
        PlayerLoop.Step(0.02f);
        Console.WriteLine("Tooltip shown: " + tooltip.gameObject.activeSelf + ", \"" + tooltip.Content.text + "\" at " + tooltip.Rect.position);
        // SetMouseButton marks the button as pressed only when it was not already held, so
        // GetMouseButtonDown sees exactly one press until Input.EndFrame clears it.
        Input.SetMouseButton(0, true);
        PlayerLoop.Step(0.02f);
        Input.SetMouseButton(0, false);
        Console.WriteLine("Camera on: " + string.Join(", ", tooltips.camObjects.Where(camera => camera.activeSelf).Select(camera => camera.name)));
        Input.mousePosition = new Vector3(5, 5, 0);
        Input.SetMouseButton(1, true);
        // Nothing resets the axis, so "Mouse X" stays 1 after these ten steps too.
        Input.SetAxis("Mouse X", 1);
        for (int i = 0; i < 10; i++)
        {
            PlayerLoop.Step(0.02f);
        }

        Input.SetMouseButton(1, false);
        Console.WriteLine("SunCamera dragged to " + main.SunCamera.transform.position + ", looking along " + main.SunCamera.transform.forward);
        foreach (var handler in new[] { "MarsChange", "InformationShow", "HideButton", "SayoriSayMars", "FreeCamera" })
        {
            // A snapshot of every wired object's state, compared index by index after the handler
            // runs.
            var before = objects.Select(gameObject => gameObject.activeSelf).ToArray();
            // GetMethod finds only public methods by this name, and Invoke with null arguments
            // needs them to take no parameters.
            typeof(MainScript).GetMethod(handler).Invoke(main, null);
            Console.WriteLine(handler + " turned on [" + string.Join(", ", objects.Where((gameObject, i) => gameObject.activeSelf && !before[i]).Select(gameObject => gameObject.name))
                + "], off [" + string.Join(", ", objects.Where((gameObject, i) => !gameObject.activeSelf && before[i]).Select(gameObject => gameObject.name)) + "]");
        }

        int state = animator.GetInteger("State");
        Console.WriteLine("Guide State " + state + " at " + startScene.time.ToString("0.00") + " s");
        // 60 steps of 0.1 s cover 6 s, and a line is printed only when State changes.
        for (int i = 0; i < 60; i++)
        {
            PlayerLoop.Step(0.1f);
            if (animator.GetInteger("State") != state)
            {
                state = animator.GetInteger("State");
                Console.WriteLine("Guide State " + state + " at " + startScene.time.ToString("0.00") + " s");
            }
        }

        main.MenuPressed();
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
        // A fresh MenuControls is used because the old Menu object belongs to the scene that was
        // left.
        new GameObject("Menu").AddComponent<MenuControls>().ExitPressed();
    }

    /// <summary>
    /// Sets a field as loading a scene does, private [SerializeField] ones too.
    /// </summary>
    public static void Set(object target, string field, object value)
    {
        // GetField finds public and private fields of the type itself, but not private fields of
        // its base classes. A name that matches nothing gives null, and SetValue on it throws a
        // NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// Gives each GameObject field of the script an object of the field's name, as loading a scene
    /// does, and returns them.
    /// </summary>
    public static GameObject[] Wire(MonoBehaviour script)
    {
        // Takes only fields of exactly type GameObject, names each new object after its field, and
        // returns them in GetFields order, which callers index in step with the fields.
        return script.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject)).Select(field =>
        {
            var gameObject = new GameObject(field.Name);
            field.SetValue(script, gameObject);
            return gameObject;
        }).ToArray();
    }

    static void Live2DSamples()
    {
        SceneManager.LoadScene("Live2D");
        var camera = new GameObject("Camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        var model = new GameObject("Model").AddComponent<CubismModel>();
        model.gameObject.AddComponent<CubismRaycaster>();
        var motion = model.gameObject.AddComponent<CubismMotionPreview>();
        // A two-second idle clip for the preview to return to.
        motion.Animation = new AnimationClip { name = "Idle", length = 2 };
        var expression = model.gameObject.AddComponent<CubismExpressionController>();
        var expressionPreview = model.gameObject.AddComponent<CubismExpressionPreview>();
        var lookTarget = model.gameObject.AddComponent<CubismLookTarget>();
        // The drawables, as the model file would give them: the face and a hand before the body.
        var renderers = new[] { "Body", "Face", "Hand" }.Select(name => new GameObject(name).AddComponent<CubismRenderer>()).ToArray();
        // Min is set before max: on the empty Bounds, setting min (-2, -3, 1) leaves max at the
        // origin. Setting max (2, 3, 1) then gives size (4, 6, 0) and center (0, 0, 1).
        renderers[0].gameObject.AddComponent<MeshRenderer>().bounds = new Bounds { min = new Vector3(-2, -3, 1), max = new Vector3(2, 3, 1) };
        renderers[1].gameObject.AddComponent<MeshRenderer>().bounds = new Bounds { min = new Vector3(-1, -1, 0), max = new Vector3(1, 1, 0) };
        renderers[2].gameObject.AddComponent<MeshRenderer>().bounds = new Bounds { min = new Vector3(1.5f, -4, -0.5f), max = new Vector3(2.5f, -2, -0.5f) };
        // Drawables keep the order Body, Face, Hand, and the raycaster reads each one's shape from
        // the MeshRenderer on the same object.
        model.Drawables = renderers.Select(renderer => renderer.gameObject.AddComponent<CubismDrawable>()).ToArray();

        var display = new GameObject("RaycastHitDisplay").AddComponent<RaycastHitDisplay>();
        display.Model = model;
        display.ResultsText = new GameObject("Results").AddComponent<Text>();
        var quad = new GameObject("MaskQuad");
        quad.AddComponent<MeshRenderer>();
        quad.AddComponent<MaskTexturePreview>().MaskTexture = new CubismMaskTexture { name = "MaskTexture" };
        var billboard = new GameObject("Billboard").AddComponent<Billboarder>();
        billboard.transform.position = new Vector3(5, 0, 0);
        billboard.CameraToFace = camera;
        var asyncToggler = new GameObject("AsyncToggler").AddComponent<AsyncToggler>();
        var fps = new GameObject("FpsCounter").AddComponent<FpsCounter>();
        fps.FpsUi = new GameObject("FpsText").AddComponent<Text>();
        PlayerLoop.Step(0.02f);

        // A click in the middle of the view, on the face.
        Input.mousePosition = new Vector3(512, 384, 0);
        Input.SetMouseButton(0, true);
        PlayerLoop.Step(0.02f);
        Input.SetMouseButton(0, false);
        // TrimEnd drops the trailing line break of the results text.
        Console.WriteLine("Raycast hits:\n" + display.ResultsText.text.TrimEnd());
        // Nothing adds the controller by name here. It must come through a [RequireComponent] on a
        // component added above, which AddComponent honours first; otherwise GetComponent gives
        // null.
        var controller = model.GetComponent<CubismMotionController>();
        motion.PlayAnimation(new AnimationClip { name = "Wave", length = 0.5f });
        Console.WriteLine("Playing " + controller.PlayingClip(0).name);
        // At 0.02 s a frame, 30 steps make 0.6 s, past the Wave's 0.5 s length. The controller's
        // Update then removes that clip from layer 0 and calls AnimationEndHandler.
        for (int i = 0; i < 30; i++)
        {
            PlayerLoop.Step(0.02f);
        }

        Console.WriteLine("Playing " + controller.PlayingClip(0).name + " after the Wave's end");
        expressionPreview.ChangeExpression(2);
        Console.WriteLine("Expression index " + expression.CurrentExpressionIndex);
        // (768, 576) is three quarters of the way across and up the 1024 by 768 screen. The left
        // button is held only while GetPosition is read.
        Input.mousePosition = new Vector3(768, 576, 0);
        Input.SetMouseButton(0, true);
        Console.WriteLine("Look target with the left button held at " + Input.mousePosition + ": " + lookTarget.GetPosition());
        Input.SetMouseButton(0, false);
        // If the result encloses all three renderers, it runs from (-2, -4, -0.5) to (2.5, 3, 1).
        var bounds = renderers.GetMeshRendererBounds();
        Console.WriteLine("Renderers' bounds from " + bounds.min + " to " + bounds.max);
        Console.WriteLine("Mask quad's texture: " + quad.GetComponent<MeshRenderer>().material.mainTexture);
        Console.WriteLine("Billboard's rotation " + billboard.transform.eulerAngles + ", facing " + billboard.transform.forward);
        Console.WriteLine("FPS text " + fps.FpsUi.text);
        Console.WriteLine("Async task handler active: " + CubismBuiltinAsyncTaskHandler.IsActive);
        // Destroy sends OnDestroy only to components marked as awoken, so the second line can
        // differ only if the toggler was awakened by an earlier step.
        UnityEngine.Object.Destroy(asyncToggler.gameObject);
        Console.WriteLine("Async task handler active after the toggler is destroyed: " + CubismBuiltinAsyncTaskHandler.IsActive);
    }
}
