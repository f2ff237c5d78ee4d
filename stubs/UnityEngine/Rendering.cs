// Stand-in for Unity's animation, rendering and camera components: no drawing happens; a renderer
// keeps its material and the world box that the host gives it, and a camera maps the screen to the
// world from its position and rotation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            integers.TryGetValue(name, out value);
            return value;
        }
    }


    public class AnimationClip : Object
    {
        /// <summary>
        /// In seconds; the host sets it.
        /// </summary>
        public float length { get; set; }
    }


    public class Texture : Object
    {
    }


    public class Material : Object
    {
        public Material(Material source)
        {
            if (source != null)
            {
                mainTexture = source.mainTexture;
            }
        }

        public Texture mainTexture { get; set; }
    }


    public abstract class Renderer : Component
    {
        bool ownMaterial;

        /// <summary>
        /// The world box; the host sets it.
        /// </summary>
        public Bounds bounds { get; set; }

        public Material sharedMaterial { get; set; }

        /// <summary>
        /// The first read gives this renderer its own copy of the shared material.
        /// </summary>
        public Material material
        {
            get
            {
                if (!ownMaterial)
                {
                    sharedMaterial = new Material(sharedMaterial);
                    ownMaterial = true;
                }

                return sharedMaterial;
            }
        }
    }


    public class MeshRenderer : Renderer
    {
    }


    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5;

        /// <summary>
        /// The first camera whose GameObject is active.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (var gameObject in GameObject.all)
                {
                    var camera = gameObject.GetComponent<Camera>();
                    if (camera != null && gameObject.activeSelf)
                    {
                        return camera;
                    }
                }

                return null;
            }
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }

        /// <summary>
        /// The world point under a screen pixel, position.z in front of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Half the view's height at that depth; the width follows from the screen's aspect.
            float halfHeight = orthographic ? orthographicSize : position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
            float halfWidth = halfHeight * Screen.width / Screen.height;
            var local = new Vector3((2 * position.x / Screen.width - 1) * halfWidth, (2 * position.y / Screen.height - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        /// <summary>
        /// The ray from the camera through a screen pixel.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            var origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0));
            return new Ray(origin, ScreenToWorldPoint(new Vector3(position.x, position.y, 1)) - origin);
        }
    }
}
