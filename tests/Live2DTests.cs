using System;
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
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The Live2D Cubism sample components.
/// </summary>
public class Live2DTests : Scene
{
    /// <summary>
    /// A drawable whose renderer covers the box from min to max.
    /// </summary>
    static CubismRenderer Part(string name, Vector3 min, Vector3 max)
    {
        var part = Make<CubismRenderer>(name);
        part.gameObject.AddComponent<MeshRenderer>().bounds = new Bounds { min = min, max = max };
        part.gameObject.AddComponent<CubismDrawable>();
        return part;
    }

    [Fact]
    public void ClickListsTheDrawablesHitNearestFirst()
    {
        // The camera sits at z = -10 with the identity rotation, looking along +z. Face at z = 0
        // is therefore nearer than Body at z = 1, and Hand lies off to the side of the clicked
        // pixel.
        Make<Camera>("Camera").transform.position = new Vector3(0, 0, -10);
        var model = Make<CubismModel>("Model");
        model.gameObject.AddComponent<CubismRaycaster>();
        model.Drawables = new[]
        {
            Part("Body", new Vector3(-2, -2, 1), new Vector3(2, 2, 1)).GetComponent<CubismDrawable>(),
            Part("Face", new Vector3(-1, -1, 0), new Vector3(1, 1, 0)).GetComponent<CubismDrawable>(),
            Part("Hand", new Vector3(3, 3, 0), new Vector3(4, 4, 0)).GetComponent<CubismDrawable>()
        };
        var display = Make<RaycastHitDisplay>("Display");
        display.Model = model;
        display.ResultsText = Make<Text>("Results");
        Input.mousePosition = new Vector3(512, 384, 0);
        Input.SetMouseButton(0, true);
        Step();
        // Face is listed before Body because it is nearer; Hand is missed, so the count is 2.
        Assert.Equal("2\nFace\nBody\n", display.ResultsText.text);

        // The button is released, the pointer moves to the corner pixel where no box lies, and the
        // button is pressed again; the display then shows only the count 0.
        Input.SetMouseButton(0, false);
        Input.mousePosition = new Vector3(0, 0, 0);
        Input.SetMouseButton(0, true);
        Step();
        Assert.Equal("0", display.ResultsText.text);
    }

    [Fact]
    public void IdlePlaysAtStartAndAfterEachClip()
    {
        var model = Make<CubismModel>("Model");
        var preview = model.gameObject.AddComponent<CubismMotionPreview>();
        // The controller is fetched, not added: the test expects adding the preview to have
        // brought a CubismMotionController with it.
        var controller = model.GetComponent<CubismMotionController>();
        preview.Animation = new AnimationClip { name = "Idle", length = 1 };
        Step(1, 0);
        Assert.Same(preview.Animation, controller.PlayingClip(0));

        var wave = new AnimationClip { name = "Wave", length = 0.5f };
        preview.PlayAnimation(wave);
        // 0.4 s is inside Wave's 0.5 s, so Wave still plays. Another 0.2 s makes 0.6 s, past its
        // end, and the idle clip is back.
        Step(1, 0.4f);
        Assert.Same(wave, controller.PlayingClip(0));
        Step(1, 0.2f);
        Assert.Same(preview.Animation, controller.PlayingClip(0));
    }

    [Fact]
    public void ChangeExpressionSetsTheIndexOnlyWithAController()
    {
        var model = Make<CubismModel>("Model");
        var controller = model.gameObject.AddComponent<CubismExpressionController>();
        var preview = model.gameObject.AddComponent<CubismExpressionPreview>();
        // Lone has a preview but no expression controller; its call must leave the first model's
        // controller at 2.
        var lone = Make<CubismModel>("Lone").gameObject.AddComponent<CubismExpressionPreview>();
        Step();
        preview.ChangeExpression(2);
        lone.ChangeExpression(3);
        Assert.Equal(2, controller.CurrentExpressionIndex);
    }

    [Fact]
    public void LookTargetFollowsTheCursorOnlyWhileHeld()
    {
        Make<Camera>("Camera");
        var target = Make<CubismLookTarget>("Target");
        // No Step runs in this test: GetPosition must follow Input at the moment of the call,
        // giving zero while the button is up.
        Input.mousePosition = new Vector3(1024, 192, 1);
        Assert.Equal(Vector3.zero, target.GetPosition());
        Input.SetMouseButton(0, true);
        Assert.Equal(new Vector3(1, -0.5f, 1), target.GetPosition());
        Assert.True(target.IsActive());
    }

    [Fact]
    public void MaskPreviewShowsTheMaskTexture()
    {
        var quad = new GameObject("Quad");
        var renderer = quad.AddComponent<MeshRenderer>();
        var mask = new CubismMaskTexture();
        quad.AddComponent<MaskTexturePreview>().MaskTexture = mask;
        Step();
        // The first read of material copies sharedMaterial together with its mainTexture. The
        // assert therefore holds whether the preview set the texture through material or
        // sharedMaterial.
        Assert.Same(mask, renderer.material.mainTexture);
    }

    [Fact]
    public void BillboardFacesItsCamera()
    {
        var camera = Make<Camera>("Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        var billboard = Make<Billboarder>("Billboard");
        billboard.transform.position = new Vector3(10, 0, 0);
        billboard.CameraToFace = camera;
        Step();
        // In perspective mode forward points from (10, 0, 0) toward the camera at (0, 0, -10).
        // That direction is (-10, 0, -10), which normalises to (-0.707, 0, -0.707).
        Assert.Equal(-Math.Sqrt(0.5), billboard.transform.forward.x, 3);
        Assert.Equal(-Math.Sqrt(0.5), billboard.transform.forward.z, 3);

        camera.orthographic = true;
        Step();
        // In orthographic mode forward is (0, 0, -1), opposite the camera's own +z, whatever the
        // two positions are.
        Assert.Equal(0, billboard.transform.forward.x, 3);
        Assert.Equal(-1, billboard.transform.forward.z, 3);
    }

    [Fact]
    public void AsyncTogglerFollowsEnableAsyncUntilDestroyed()
    {
        var toggler = Make<AsyncToggler>("Toggler");
        Step();
        Assert.True(CubismBuiltinAsyncTaskHandler.IsActive);
        toggler.EnableAsync = false;
        Step();
        Assert.False(CubismBuiltinAsyncTaskHandler.IsActive);
        toggler.EnableAsync = true;
        Step();
        UnityEngine.Object.Destroy(toggler.gameObject);
        // No Step follows the Destroy, so the handler must be off as soon as the toggler's object
        // is gone.
        Assert.False(CubismBuiltinAsyncTaskHandler.IsActive);
    }

    [Fact]
    public void FpsCounterShowsTheMovingAverage()
    {
        var counter = Make<FpsCounter>("Fps");
        counter.FpsUi = Make<Text>("FpsText");
        Step(1, 0.02f);
        Assert.Equal("(500 fps)", counter.FpsUi.text);
        Step(1, 0.02f);
        Assert.Equal("(263 fps)", counter.FpsUi.text);
    }

    [Fact]
    public void RendererBoundsWidenInXAndYOnly()
    {
        var renderers = new[]
        {
            Part("A", new Vector3(0, 0, 0), new Vector3(1, 1, 1)),
            Part("B", new Vector3(-2, 0.5f, -5), new Vector3(0.5f, 3, 9))
        };
        var bounds = renderers.GetMeshRendererBounds();
        // min takes x = -2 from B and y = 0 from A; max takes x = 1 from A and y = 3 from B. z
        // comes from the first renderer alone, so B's -5 and 9 are dropped.
        Assert.Equal(new Vector3(-2, 0, 0), bounds.min);
        Assert.Equal(new Vector3(1, 3, 1), bounds.max);
        // An empty array has no first box to start from, so the call throws.
        Assert.Throws<IndexOutOfRangeException>(() => new CubismRenderer[0].GetMeshRendererBounds());
    }
}
