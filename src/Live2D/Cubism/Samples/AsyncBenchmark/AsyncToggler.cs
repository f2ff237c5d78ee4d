/*
 * Switches the builtin Cubism async task handler on or off whenever the public EnableAsync flag
 * changes. Each frame it compares the flag with the last applied value, so Activate or Deactivate
 * runs only on a change.
 */
using Live2D.Cubism.Framework.Tasking;
using UnityEngine;


namespace Live2D.Cubism.Samples.AsyncBenchmark
{
    /// <summary>
    /// Async toggler.
    /// </summary>
    public sealed class AsyncToggler : MonoBehaviour
    {
        public bool EnableAsync = true;


        /// <summary>
        /// Starts false, so with EnableAsync left true the first Update calls Activate.
        /// </summary>
        private bool LastEnableAsync
        {
            get;
            set;
        }
            
            
        void Update()
        {
            if (EnableAsync == LastEnableAsync)
            {
                return;
            }


            if (EnableAsync)
            {
                CubismBuiltinAsyncTaskHandler.Activate();
            }
            else
            {
                CubismBuiltinAsyncTaskHandler.Deactivate();
            }


            LastEnableAsync = EnableAsync;
        }


        void OnDestroy()
        {
            // Forcing the flag off and running Update once deactivates the handler only if it was
            // active.
            EnableAsync = false;

            Update();
        }
    }
}
