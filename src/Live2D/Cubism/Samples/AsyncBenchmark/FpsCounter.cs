/*
 * Shows a smoothed frame rate in a UI text, recomputed every frame.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Live2D.Cubism.Samples.AsyncBenchmark
{
    /// <summary>
    /// Fps counter.
    /// </summary>
    public sealed class FpsCounter : MonoBehaviour
    {
        float DeltaTime
        {
            get;
            set;
        }


        [SerializeField]
        public Text FpsUi;
        
        
        void Update()
        {
            // Calculate FPS.
            DeltaTime += (Time.deltaTime - DeltaTime) * 0.1f;
            // DeltaTime moves 10% toward each new frame time. From 0.02, a 0.03 frame makes it
            // 0.021, about 47.6 fps, shown rounded as 48. Because it starts at zero, the first
            // frame reports ten times the true rate.
            var fps = 1.0f / DeltaTime;


            FpsUi.text = string.Format("({0:0.} fps)", fps);
        }
    }
}
