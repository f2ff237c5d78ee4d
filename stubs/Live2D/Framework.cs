// Stand-in for the Live2D Cubism SDK's framework parts that the samples call: raycasting against the
// drawables, motion layers with priorities, the expression index, the look target and the async task
// handler's switch.
using System;
using System.Collections.Generic;
using Live2D.Cubism.Core;
using UnityEngine;

namespace Live2D.Cubism.Framework.Raycasting
{
    public struct CubismRaycastHit
    {
        public CubismDrawable Drawable;
    }


    public class CubismRaycaster : MonoBehaviour
    {
        /// <summary>
        /// Fills results with the drawables that the ray passes through, nearest first, and gives
        /// their count.
        /// </summary>
        public int Raycast(Ray ray, CubismRaycastHit[] results)
        {
            var hits = new List<KeyValuePair<float, CubismDrawable>>();
            foreach (var drawable in this.FindCubismModel().Drawables)
            {
                // Where the ray crosses the drawable's plane, which must lie within its x and y extent.
                var bounds = drawable.GetComponent<MeshRenderer>().bounds;
                float distance = (bounds.center.z - ray.origin.z) / ray.direction.z;
                var point = ray.origin + ray.direction * distance;
                if (distance >= 0 && point.x >= bounds.min.x && point.x <= bounds.max.x && point.y >= bounds.min.y && point.y <= bounds.max.y)
                {
                    hits.Add(new KeyValuePair<float, CubismDrawable>(distance, drawable));
                }
            }

            hits.Sort((a, b) => a.Key.CompareTo(b.Key));
            int count = Math.Min(hits.Count, results.Length);
            for (int i = 0; i < count; i++)
            {
                results[i] = new CubismRaycastHit { Drawable = hits[i].Value };
            }

            return count;
        }
    }
}


namespace Live2D.Cubism.Framework.Motion
{
    public static class CubismMotionPriority
    {
        public const int PriorityNone = 0;
        public const int PriorityIdle = 1;
        public const int PriorityNormal = 2;
        public const int PriorityForce = 3;
    }


    public class CubismMotionController : MonoBehaviour
    {
        /// <summary>
        /// A clip playing on a layer.
        /// </summary>
        class Playing
        {
            public AnimationClip Clip;
            public int Priority;
            public bool IsLoop;
            public float Elapsed;
        }


        readonly Dictionary<int, Playing> _layers = new Dictionary<int, Playing>();

        /// <summary>
        /// Called with the layer index when a clip that is not looping ends.
        /// </summary>
        public Action<float> AnimationEndHandler;

        /// <summary>
        /// Plays the clip on the layer, unless the clip playing there has a higher priority.
        /// </summary>
        public void PlayAnimation(AnimationClip clip, int layerIndex, int priority, bool isLoop)
        {
            Playing playing;
            if (_layers.TryGetValue(layerIndex, out playing) && priority < playing.Priority)
            {
                return;
            }

            _layers[layerIndex] = new Playing { Clip = clip, Priority = priority, IsLoop = isLoop };
        }

        /// <summary>
        /// For the host: the clip playing on the layer, or null.
        /// </summary>
        public AnimationClip PlayingClip(int layerIndex)
        {
            Playing playing;
            return _layers.TryGetValue(layerIndex, out playing) ? playing.Clip : null;
        }

        void Update()
        {
            foreach (var layerIndex in new List<int>(_layers.Keys))
            {
                var playing = _layers[layerIndex];
                playing.Elapsed += Time.deltaTime;
                if (playing.IsLoop || playing.Elapsed < playing.Clip.length)
                {
                    continue;
                }

                _layers.Remove(layerIndex);
                if (AnimationEndHandler != null)
                {
                    AnimationEndHandler(layerIndex);
                }
            }
        }
    }
}


namespace Live2D.Cubism.Framework.Expression
{
    public class CubismExpressionController : MonoBehaviour
    {
        public int CurrentExpressionIndex { get; set; }
    }
}


namespace Live2D.Cubism.Framework.LookAt
{
    public interface ICubismLookTarget
    {
        Vector3 GetPosition();

        bool IsActive();
    }
}


namespace Live2D.Cubism.Framework.Tasking
{
    public static class CubismBuiltinAsyncTaskHandler
    {
        /// <summary>
        /// For the host: whether the handler runs the model's tasks.
        /// </summary>
        public static bool IsActive { get; private set; }

        public static void Activate()
        {
            IsActive = true;
        }

        public static void Deactivate()
        {
            IsActive = false;
        }
    }
}
