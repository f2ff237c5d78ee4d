// Example.Set wires the objects as loading a scene does.
global using static Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-ins keep the scene, the input and the settings in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene, with the pointer at rest and the default locale.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        SceneManager.LoadScene("Test");
        Input.SetMouseButton(0, false);
        Input.SetMouseButton(1, false);
        PlayerPrefs.SetString("TooltipLocale", "Russian");
    }

    protected static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static void Step(int frames = 1, float deltaTime = 0.02f)
    {
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.Step(deltaTime);
        }
    }
}
