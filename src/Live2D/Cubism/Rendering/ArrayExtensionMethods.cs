/*
 * Computes one box that encloses the mesh renderer bounds of all renderers in an array. It seeds
 * min and max from the first element and widens them with each later one.
 */
using System;
using Live2D.Cubism.Core;
using UnityEngine;


namespace Live2D.Cubism.Rendering
{
    /// <summary>
    /// Provides methods for <see cref="CubismRenderer"/> arrays.
    /// </summary>
    public static class ArrayExtensionMethods
    {
        /// <summary>
        /// Gets AABBs encapsulating all associated <see cref="CubismRenderer"/>
        /// </summary>
        /// <param name="self">Array.</param>
        /// <returns>Bounds.</returns>
        public static Bounds GetMeshRendererBounds(this CubismRenderer[] self)
        {
            // Seeding from element 0 means an empty array throws IndexOutOfRangeException instead
            // of returning empty bounds.
            var min = self[0].MeshRenderer.bounds.min;
            var max = self[0].MeshRenderer.bounds.max;


            for (int i = 1; i < self.Length; i++)
            {
                var bounds = self[i].MeshRenderer.bounds;


                // Only x and y are widened, so z stays as the first renderer's. For example, boxes
                // spanning x 0..1 and x 2..3 give x 0..3.
                if (bounds.min.x < min.x)
                {
                    min.x = bounds.min.x;
                }
                if (bounds.max.x > max.x)
                {
                    max.x = bounds.max.x;
                }


                if (bounds.min.y < min.y)
                {
                    min.y = bounds.min.y;
                }
                if (bounds.max.y > max.y)
                {
                    max.y = bounds.max.y;
                }
            }
            
            return new Bounds
            {
                min = min,
                max = max
            };
        }
    }
}
