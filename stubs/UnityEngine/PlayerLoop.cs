// Stand-in for Unity's player loop, which the host runs one frame at a time.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>
        /// Runs one frame: OnValidate and Awake on the components not yet seen, Start on those not
        /// yet started, then Update and LateUpdate on the started ones. Only the components of active objects
        /// get messages.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (var component in Live())
            {
                if (!component.awoken)
                {
                    component.awoken = true;
                    component.Message("OnValidate");
                    component.Message("Awake");
                }
            }

            foreach (var component in Live())
            {
                if (component.awoken && !component.started)
                {
                    component.started = true;
                    component.Message("Start");
                }
            }

            foreach (var component in Live())
            {
                if (component.started)
                {
                    component.Message("Update");
                }
            }

            foreach (var component in Live())
            {
                if (component.started)
                {
                    component.Message("LateUpdate");
                }
            }

            Input.EndFrame();
        }

        /// <summary>
        /// The components of the objects that are active when each is reached.
        /// </summary>
        static IEnumerable<Component> Live()
        {
            foreach (var gameObject in GameObject.all.ToArray())
            {
                foreach (var component in gameObject.components.ToArray())
                {
                    if (gameObject.activeSelf)
                    {
                        yield return component;
                    }
                }
            }
        }
    }
}
